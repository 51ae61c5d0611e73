/*
 * Runs one floating toolbar window that stays topmost near the top-right corner of the primary
 * screen's work area and drives a separate RecEditForm whose edit region is the whole primary
 * screen. Clicks on the tool buttons become EditMode values set on that form, and the form's
 * EditModeChanged event comes back through OnEditModeChanged, which re-checks the buttons and
 * picks which settings are visible. Line width, colour and font size are not passed to the editor;
 * they are written to the static EditConfig. The toolbar reports its own rectangle to the editor
 * as ControlRegion whenever it moves, resizes or hides, and switches between two fixed heights so
 * the settings strip shows only while a drawing mode is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Util;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.Recording.Edit;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Capture;
using Zenvitor.ScreenCaptureLanguage;

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class WhiteBoardForm : FrameForm
    {
        /// <summary>
        /// Keeps at most one toolbar open: a second call brings the existing window forward instead
        /// of creating a new one. The reference is cleared in OnClosed, so after a close the next
        /// call builds a fresh form.
        /// </summary>
        public static WhiteBoardForm ShowForm()
        {
            if (instance != null)
            {
                instance.BringToFront();
            }
            else
            {
                instance = new WhiteBoardForm();
                instance.Show();
            }

            return instance;
        }

        private RecEditForm editForm = new RecEditForm();

        /// <summary>
        /// Private so that instances are created only through ShowForm.
        /// </summary>
        private WhiteBoardForm()
        {            
            // InitializeComponent must run first, because every later step touches the
            // designer-created tool strips and buttons.
            InitializeComponent();

            TopMost = true;

            Font = GloableConfig.Fonts.Font12;
            // Scaling runs after the font is set and before any layout that depends on the item
            // sizes.
            AdjustDpiSettings();

            tsEditCfg.Renderer = tsEditOper.Renderer = new RecCtrlEditToolStripRender();

            // The CheckedChanged handlers are attached here, before OnLoad, so the Checked values
            // that InitEdit sets later already fire them and write back to EditConfig.
            BindMouseEnterEvents();

            RegisterOperButtonCheckedEventHandlers();

            // Lang.LanguageChanged is a static event, so it holds a reference to this form until
            // OnClosed removes the handler.
            Lang.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();

            //设定显示位置
            Left = Screen.PrimaryScreen.WorkingArea.Right - DpiProcessor.GetScaledValue(32, ScaleXY.X) - Width;
            // Example: if the work area's right edge is 1920, the scaled margin is 32 and the form
            // is 356 wide, Left becomes 1920 - 32 - 356 = 1532.
            Top = Screen.PrimaryScreen.WorkingArea.Top + DpiProcessor.GetScaledValue(32, ScaleXY.Y);

            // No draw button is checked yet, so passing null only hides the triangle marker.
            UpdateEditCfgTriLocation(null);

            // The order matters: InitEdit creates the editor, and UpdateLayout and ShowEditForm
            // read its EditMode and ControlRegion.
            InitEdit();
            LoadFontSizes();
            UpdateLayout();

            ShowEditForm();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Unsubscribing drops the static event's reference to this closed form.
            instance = null;
            Lang.LanguageChanged -= OnLanguageChanged;
        }

        private void ShowEditForm()
        {
            if (editForm != null)
            {
                editForm.Visible = true;
                // The editor covers the full primary screen bounds, taskbar included, while the
                // toolbar itself was placed inside the work area.
                editForm.EditRegion = Screen.PrimaryScreen.Bounds;
                // ControlRegion is set to the toolbar's own screen rectangle before the editor is
                // shown.
                editForm.ControlRegion = new Rectangle(Location, Size);

                editForm.Show();
            }
        }

        /// <summary>
        /// Fills the font-size list and selects the entry equal to EditConfig.FontSize. For
        /// example, 18 selects index 7.
        /// </summary>
        private void LoadFontSizes()
        {
            int[] fontSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96 };

            tscboFontSize.Items.Clear();

            for (int i = 0; i < fontSizes.Length; ++i)
            {
                tscboFontSize.Items.Add(fontSizes[i]);
                if (fontSizes[i] == EditConfig.FontSize)
                {
                    tscboFontSize.SelectedIndex = i;
                }
            }

            // The index stays -1 when the stored size is not in the list, for example 13; the
            // stored size is then reset to 18 and shown as the selection.
            if (tscboFontSize.SelectedIndex == -1)
            {
                tscboFontSize.SelectedNum = EditConfig.FontSize = 18;
            }
        }

        private void AdjustDpiSettings()
        {
            if (DpiProcessor.Scaled)
            {
                AdjustToolStripItemSizes(tsEditOper, true);
                AdjustToolStripItemSizes(tsEditCfg, true);
            }
        }

        /// <summary>
        /// Puts the small triangle under the checked draw button, or hides it when null is passed.
        /// Example: with the strip at Left 8, a button at Bounds.Left 32 and 30 wide, and the
        /// 5-pixel triangle, Left = 8 + 32 + 15 - 2 = 53, using integer division.
        /// </summary>
        private void UpdateEditCfgTriLocation(ToolStripButton drawBtnChecked)
        {
            if (drawBtnChecked == null)
            {
                picEditCfgTri.Visible = false;
                return;
            }

            picEditCfgTri.Left = tsEditOper.Left + drawBtnChecked.Bounds.Left + drawBtnChecked.Width / 2 - picEditCfgTri.Width / 2;
            picEditCfgTri.Visible = true;
        }

        private void InitEdit()
        {
            // This replaces the editor created by the field initializer, and only this instance
            // gets an Owner and the EditModeChanged handler.
            editForm = new RecEditForm();

            editForm.Visible = false;
            editForm.Owner = this;

            editForm.EditModeChanged += new EventHandler(OnEditModeChanged);

            //属性
            LocationChanged += (sender, e) =>
            {
                editForm.ControlRegion = new Rectangle(Location, Size);
            };

            SizeChanged += (sender, e) =>
            {
                editForm.ControlRegion = new Rectangle(Location, Size);
            };

            VisibleChanged += (sender, e) =>
            {
                editForm.ControlRegion = Visible ? new Rectangle(Location, Size) : Rectangle.Empty;
            };

            //线宽
            if (EditConfig.LineWidth == GloableConfig.EditMiddleLineWidth)
            {
                // Setting Checked fires the handler attached in the constructor, which writes the
                // matching width back to EditConfig.
                tsbtnEditCfgMiddle.Checked = true;
            }
            else if (EditConfig.LineWidth == GloableConfig.EditThickLineWidth)
            {
                tsbtnEditCfgThick.Checked = true;
            }
            else
            {
                // This is the fallback for any width that is neither medium nor thick: checking
                // Thin makes its handler overwrite EditConfig.LineWidth with EditThinLineWidth.
                tsbtnEditCfgThin.Checked = true;
            }

            //颜色
            tsColorEditCfg.SelectedColor = EditConfig.LineColor;
        }

        private void BindMouseEnterEvents()
        {
            // Entering either tool strip with the pointer moves keyboard focus to the panel that
            // contains them.
            tsEditOper.MouseEnter += (sender, e) =>
            {
                this.pnlEdit.Focus();
            };

            tsEditCfg.MouseEnter += (sender, e) =>
            {
                this.pnlEdit.Focus();
            };
        }

        /// <summary>
        /// Each draw button swaps between its normal and hover image as its checked state changes.
        /// The three width buttons also store their width in EditConfig when they become checked.
        /// </summary>
        private void RegisterOperButtonCheckedEventHandlers()
        {
            //矩形
            tsbtnEditRect.CheckedChanged += (sender, e) =>
            {
                tsbtnEditRect.Image = tsbtnEditRect.Checked ? Resources.record_recctrlv_rect_hover : Resources.record_recctrlv_rect_normal;
            };

            //椭圆
            tsbtnEditEllipse.CheckedChanged += (sender, e) =>
            {
                tsbtnEditEllipse.Image = tsbtnEditEllipse.Checked ? Resources.record_recctrlv_ellipse_hover : Resources.record_recctrlv_ellipse_normal;
            };

            //直线
            tsbtnEditLine.CheckedChanged += (sender, e) =>
            {
                tsbtnEditLine.Image = tsbtnEditLine.Checked ? Resources.record_recctrlv_line_hover : Resources.record_recctrlv_line_normal;
            };

            //箭头
            tsbtnEditArrow.CheckedChanged += (sender, e) =>
            {
                tsbtnEditArrow.Image = tsbtnEditArrow.Checked ? Resources.record_recctrlv_arrow_hover : Resources.record_recctrlv_arrow_normal;
            };

            //画笔
            tsbtnEditBrush.CheckedChanged += (sender, e) =>
            {
                tsbtnEditBrush.Image = tsbtnEditBrush.Checked ? Resources.record_recctrlv_brush_hover : Resources.record_recctrlv_brush_normal;
            };

            //笔刷
            tsbtnEditHighlighter.CheckedChanged += (sender, e) =>
            {
                tsbtnEditHighlighter.Image =
                    tsbtnEditHighlighter.Checked ? Resources.record_recctrlv_highlighter_hover : Resources.record_recctrlv_highlighter_normal;
            };

            //文本
            tsbtnEditText.CheckedChanged += (sender, e) =>
            {
                tsbtnEditText.Image = tsbtnEditText.Checked ? Resources.record_recctrlv_text_hover : Resources.record_recctrlv_text_normal;
            };

            //线细
            tsbtnEditCfgThin.CheckedChanged += (sender, e) =>
            {
                tsbtnEditCfgThin.Image = tsbtnEditCfgThin.Checked ? Resources.record_recctrlv_small_hover : Resources.record_recctrlv_small_normal;
                if (tsbtnEditCfgThin.Checked)
                {
                    EditConfig.LineWidth = GloableConfig.EditThinLineWidth;
                }
            };

            //线中
            tsbtnEditCfgMiddle.CheckedChanged += (sender, e) =>
            {
                tsbtnEditCfgMiddle.Image = 
                    tsbtnEditCfgMiddle.Checked ? Resources.record_recctrlv_middle_hover : Resources.record_recctrlv_middle_normal;
                if (tsbtnEditCfgMiddle.Checked)
                {
                    EditConfig.LineWidth = GloableConfig.EditMiddleLineWidth;
                }
            };

            //线粗
            tsbtnEditCfgThick.CheckedChanged += (sender, e) =>
            {
                tsbtnEditCfgThick.Image = 
                    tsbtnEditCfgThick.Checked ? Resources.record_recctrlv_large_hover : Resources.record_recctrlv_large_normal;
                if (tsbtnEditCfgThick.Checked)
                {
                    EditConfig.LineWidth = GloableConfig.EditThickLineWidth;
                }
            };

            tsColorEditCfg.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((sender, e) =>
            {
                // The same colour box serves two settings: in Highlighter mode the choice goes to
                // HighlightColor, otherwise to LineColor. OnEditModeChanged loads the matching
                // value back when the mode changes.
                if (e.PropertyName == "SelectedColor")
                {
                    if (editForm != null && editForm.EditMode == EditMode.Highlighter)
                        EditConfig.HighlightColor = tsColorEditCfg.SelectedColor;
                    else
                        EditConfig.LineColor = tsColorEditCfg.SelectedColor;
                }
            });

            tsColorEditCfg.BeginChoosingCustomColor += (sender, e) =>
            {
                // Editing is switched off while a custom colour is being chosen and switched on
                // again when the choice ends. The font-size drop-down below does the same.
                EnableEdit(false);
            };
            tsColorEditCfg.EndChoosingCustomColor += (sender, e) =>
            {
                EnableEdit(true);
            };

            tscboFontSize.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((sender, e) =>
            {
                if (e.PropertyName == "SelectedNum")
                    EditConfig.FontSize = tscboFontSize.SelectedNum;
            });

            tscboFontSize.DropDown += (sender, e) =>
            {
                EnableEdit(false);
            };
            tscboFontSize.DropDownClosed += (sender, e) =>
            {
                EnableEdit(true);
            };
        }

        /// <summary>
        /// Unchecks every draw button except btnSetting, then sets btnSetting to check, so at most
        /// one draw button stays checked. A null btnSetting unchecks them all and hides the
        /// triangle.
        /// </summary>
        private void CheckDrawButton(ToolStripButton btnSetting, bool check)
        {
            ToolStripButton[] drawBtns = { tsbtnEditRect, tsbtnEditEllipse, tsbtnEditLine, tsbtnEditArrow, 
                                          tsbtnEditBrush, tsbtnEditHighlighter, tsbtnEditText };

            foreach (ToolStripButton btn in drawBtns)
            {
                if (btn != null && !ReferenceEquals(btn, btnSetting))
                    btn.Checked = false;
            }

            if (btnSetting != null)
            {
                btnSetting.Checked = check;
                UpdateEditCfgTriLocation(btnSetting.Checked ? btnSetting : null);
            }
            else
                UpdateEditCfgTriLocation(null);
        }

        private void tsbtnEditRect_Click(object sender, EventArgs e)
        {
            // Passing the negated state makes a second click on the checked button uncheck it, and
            // the mode then becomes EditMode.None.
            CheckDrawButton(tsbtnEditRect, !tsbtnEditRect.Checked);
            ChangeEditMode(tsbtnEditRect.Checked ? EditMode.Rectangle : EditMode.None);
        }

        private void tsbtnEditEllipse_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditEllipse, !tsbtnEditEllipse.Checked);
            ChangeEditMode(tsbtnEditEllipse.Checked ? EditMode.Ellipse : EditMode.None);
        }

        private void tsbtnEditLine_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditLine, !tsbtnEditLine.Checked);
            ChangeEditMode(tsbtnEditLine.Checked ? EditMode.Line : EditMode.None);
        }

        private void tsbtnEditArrow_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditArrow, !tsbtnEditArrow.Checked);
            ChangeEditMode(tsbtnEditArrow.Checked ? EditMode.Arrow : EditMode.None);
        }

        private void tsbtnEditBrush_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditBrush, !tsbtnEditBrush.Checked);
            ChangeEditMode(tsbtnEditBrush.Checked ? EditMode.Brush : EditMode.None);
        }

        private void tsbtnEditHighlighter_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditHighlighter, !tsbtnEditHighlighter.Checked);
            ChangeEditMode(tsbtnEditHighlighter.Checked ? EditMode.Highlighter : EditMode.None);
        }

        private void tsbtnEditText_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditText, !tsbtnEditText.Checked);
            ChangeEditMode(tsbtnEditText.Checked ? EditMode.Text : EditMode.None);
        }

        private void tsbtnEditUndo_Click(object sender, EventArgs e)
        {
            if (editForm != null)
            {
                editForm.Undo();
            }
        }

        private void tsbtnEditClear_Click(object sender, EventArgs e)
        {
            if (editForm != null)
            {
                editForm.RemoveAllElements(true);
            }
        }

        private void tsbtnScreenShot_Click(object sender, EventArgs e)
        {
            // Leaves any drawing mode before the capture starts.
            ChangeEditMode(EditMode.None);

            bool shouldShow = false;
            // The toolbar is hidden during the capture only when
            // GloableConfig.CaptureHideWhilecapturing is set. It is shown again after
            // ScreenCapture returns, and only if it was hidden here.
            if (GloableConfig.CaptureHideWhilecapturing)
            {
                this.Hide();
                shouldShow = true;
            }

            // Requests an AllInOne capture whose output goes to QuickEdit.
            CaptureParams paras = new CaptureParams();
            paras.Mode = CaptureMode.AllInOne;
            paras.OutputTypes.Add(CaptureOutputType.QuickEdit);

            CaptureProcessor.ScreenCapture(null, paras);

            if (shouldShow)
            {
                Show();
                BringToFront();
            }
        }

        /// <summary>
        /// The three width buttons act as a radio group: the clicked one is checked and the other
        /// two are unchecked. A click on the already-checked button keeps it checked.
        /// </summary>
        private void tsbtnEditCfgThin_Click(object sender, EventArgs e)
        {
            tsbtnEditCfgThin.Checked = true;
            tsbtnEditCfgMiddle.Checked = tsbtnEditCfgThick.Checked = false;
        }

        private void tsbtnEditCfgMiddle_Click(object sender, EventArgs e)
        {
            tsbtnEditCfgMiddle.Checked = true;
            tsbtnEditCfgThin.Checked = tsbtnEditCfgThick.Checked = false;
        }

        private void tsbtnEditCfgThick_Click(object sender, EventArgs e)
        {
            tsbtnEditCfgThick.Checked = true;
            tsbtnEditCfgMiddle.Checked = tsbtnEditCfgThin.Checked = false;
        }

        private void ChangeEditMode(EditMode mode)
        {
            if (editForm != null)
                editForm.EditMode = mode;
        }

        private void EnableEdit(bool enable)
        {
            if (editForm != null)
                editForm.EnableEditOperation = enable;
        }

        /// <summary>
        /// Brings the toolbar in line with the editor's mode; events whose sender is not the
        /// current editForm are ignored. Each draw button is checked only if it matches the mode,
        /// so None unchecks all seven.
        /// </summary>
        private void OnEditModeChanged(object sender, EventArgs e)
        {
            if (editForm == null || !ReferenceEquals(sender, editForm))
                return;

            tsbtnEditRect.Checked = (editForm.EditMode == EditMode.Rectangle);
            tsbtnEditEllipse.Checked = (editForm.EditMode == EditMode.Ellipse);
            tsbtnEditLine.Checked = (editForm.EditMode == EditMode.Line);
            tsbtnEditArrow.Checked = (editForm.EditMode == EditMode.Arrow);
            tsbtnEditBrush.Checked = (editForm.EditMode == EditMode.Brush);
            tsbtnEditHighlighter.Checked = (editForm.EditMode == EditMode.Highlighter);
            tsbtnEditText.Checked = (editForm.EditMode == EditMode.Text);

            picEditCfgTri.Visible = (editForm.EditMode != EditMode.None);

            // With EditMode.None these visibility settings are left unchanged; UpdateLayout then
            // hides the whole settings strip.
            if (editForm.EditMode != EditMode.None)
            {
                // Text mode shows the font-size label and box in place of the three width buttons.
                // Every other drawing mode shows the width buttons and hides the font controls.
                tsbtnEditCfgThin.Visible = tsbtnEditCfgMiddle.Visible =
                    tsbtnEditCfgThick.Visible = (editForm.EditMode != EditMode.Text);

                tslblA.Visible = tscboFontSize.Visible = (editForm.EditMode == EditMode.Text);

                // Loading the stored colour into the box may raise its SelectedColor change, which
                // the handler writes back to the same setting for the current mode.
                tsColorEditCfg.SelectedColor = editForm.EditMode == EditMode.Highlighter ? EditConfig.HighlightColor : EditConfig.LineColor;
            }

            UpdateLayout();
        }

        /// <summary>
        /// Only items with AutoSize off are resized, because auto-sized items such as the
        /// separators size themselves. ImageScalingSize is scaled only when the caller asks for it.
        /// </summary>
        protected void AdjustToolStripItemSizes(ToolStrip toolstrip, bool imageScalingSize)
        {
            if (!DpiProcessor.Scaled || toolstrip == null)
                return;

            if (imageScalingSize)
                toolstrip.ImageScalingSize = DpiProcessor.GetScaledSize(toolstrip.ImageScalingSize);

            foreach (ToolStripItem item in toolstrip.Items)
            {
                if (!item.AutoSize)
                    item.Size = DpiProcessor.GetScaledSize(item.Size);
            }
        }

        /// <summary>
        /// Any drawing mode grows the form to DRAWING_HEIGHT and shows the settings strip and
        /// triangle; EditMode.None shrinks the form to NORMAL_HEIGHT and hides them. The form's
        /// height therefore shows the strip when there is a mode and hides it when there is none.
        /// </summary>
        private void UpdateLayout()
        {
            if (editForm != null && editForm.EditMode != EditMode.None)
            {
                this.Height = DRAWING_HEIGHT;

                tsEditCfg.Visible = picEditCfgTri.Visible = true;

                // Update repaints the panel's invalid areas right away, so the newly shown strip
                // draws without waiting for the next paint cycle.
                pnlEdit.Update();
            }
            else
            {
                tsEditCfg.Visible = picEditCfgTri.Visible = false;
                this.Height = NORMAL_HEIGHT;
            }
        }

        private void OnLanguageChanged()
        {
            // Only the window title and button texts are relabelled; the colour box, font-size box
            // and label keep their text.
            this.Text = Lang.AdvancedCaptureWhiteBoard;

            tsbtnEditRect.Text = Lang.editorRectangle;
            tsbtnEditEllipse.Text = Lang.editorEllipse;
            tsbtnEditLine.Text = Lang.editorLine;
            tsbtnEditArrow.Text = Lang.editorArrow;
            tsbtnEditBrush.Text = Lang.editorPencil;
            tsbtnEditHighlighter.Text = Lang.editorHighLight;
            tsbtnEditText.Text = Lang.editorText;
            tsbtnEditUndo.Text = Lang.editorUndo;
            tsbtnEditClear.Text = Lang.editorClear;
            tsbtnScreenShot.Text = Lang.commScreenshot;
            tsbtnEditCfgThin.Text = Lang.editorLineThin;
            tsbtnEditCfgMiddle.Text = Lang.editorLineMedium;
            tsbtnEditCfgThick.Text = Lang.editorLineThick;
        }

        //overrided methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both heights are scaled once, when the class is first used, from base values of 72 and
        /// 120.
        /// </summary>
        private static readonly int NORMAL_HEIGHT = DpiProcessor.GetScaledValue(72, ScaleXY.Y);
        private static readonly int DRAWING_HEIGHT = DpiProcessor.GetScaledValue(120, ScaleXY.Y);
        private static WhiteBoardForm instance = null;
    }
}
