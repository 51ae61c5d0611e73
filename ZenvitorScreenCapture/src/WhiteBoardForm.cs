/*
 * Runs a small always-on-top toolbar that drives a RecEditForm drawing layer covering the bounds
 * of the toolbar's screen, kept as one shared window. ShowForm creates or raises that single
 * instance; OnLoad then places it near the top-right corner, creates and wires the layer, and
 * shows it. Buttons and layer stay in step both ways: tool clicks set the layer's EditMode, and
 * the layer's EditModeChanged event rechecks the buttons and resizes the toolbar. Line width,
 * color and font size choices are written straight into the static EditConfig settings that the
 * drawing side reads.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.Recording.Edit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
	public class WhiteBoardForm : FrameForm
	{
		/// <summary>
		/// Drawing layer this toolbar controls; InitEdit replaces it with the instance that is
		/// wired and shown, so every later call goes to that one.
		/// </summary>
		private RecEditForm editForm = new RecEditForm();

		/// <summary>
		/// Toolbar height with only the tool strip showing: 72 logical pixels scaled for the
		/// vertical DPI.
		/// </summary>
		private static readonly int NORMAL_HEIGHT = DpiProcessor.GetScaledValue(72, ScaleXY.Y);

		/// <summary>
		/// Toolbar height when a drawing tool is active and the settings strip is shown below the
		/// tools: 120 logical pixels, matching the designer's ClientSize height.
		/// </summary>
		private static readonly int DRAWING_HEIGHT = DpiProcessor.GetScaledValue(120, ScaleXY.Y);

		/// <summary>
		/// The single open toolbar, or null when none is open; set by ShowForm and cleared in
		/// OnClosed so the next ShowForm builds a fresh form.
		/// </summary>
		private static WhiteBoardForm instance = null;

		private IContainer components;

		private Panel pnlEdit;

		/// <summary>
		/// Small marker placed under the active drawing tool button to point at the settings strip.
		/// </summary>
		private PictureBox picEditCfgTri;

		/// <summary>
		/// Settings strip with width buttons, font size, color box; shown only while a drawing mode
		/// is active.
		/// </summary>
		private ToolStripEx tsEditCfg;

		private ToolStripButton tsbtnEditCfgThin;

		private ToolStripButton tsbtnEditCfgMiddle;

		private ToolStripButton tsbtnEditCfgThick;

		private ToolStripLabel tslblA;

		private ToolstripNumberComboBox tscboFontSize;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripColorBox tsColorEditCfg;

		private ToolStripEx tsEditOper;

		private ToolStripButtonEx tsbtnEditRect;

		private ToolStripButtonEx tsbtnEditEllipse;

		private ToolStripButtonEx tsbtnEditLine;

		private ToolStripButtonEx tsbtnEditArrow;

		private ToolStripButtonEx tsbtnEditBrush;

		private ToolStripButtonEx tsbtnEditHighlighter;

		private ToolStripButtonEx tsbtnEditText;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButtonEx tsbtnEditUndo;

		private ToolStripButtonEx tsbtnEditClear;

		private ToolStripButtonEx tsbtnScreenShot;

		/// <summary>
		/// Only way to get the toolbar: an open one is brought to the front instead of opening a
		/// second; otherwise a new one is created and shown, which runs OnLoad.
		/// </summary>
		public static WhiteBoardForm ShowForm()
		{
			if (WhiteBoardForm.instance != null)
			{
				WhiteBoardForm.instance.BringToFront();
			}
			else
			{
				WhiteBoardForm.instance = new WhiteBoardForm();
				WhiteBoardForm.instance.Show();
			}
			return WhiteBoardForm.instance;
		}

		/// <summary>
		/// Private so instances come only through ShowForm.
		/// </summary>
		private WhiteBoardForm()
		{
			this.InitializeComponent();
			base.TopMost = true;
			base.Font = Fonts.Font12;
			this.AdjustDpiSettings();
			// Both strips share one renderer instance.
			this.tsEditCfg.Renderer = (this.tsEditOper.Renderer = new Controls.RecCtrlEditToolStripRender());
			this.BindMouseEnterEvents();
			this.RegisterOperButtonCheckedEventHandlers();
			// Static event; the handler is removed in OnClosed so a closed form is no longer
			// called or kept alive by it.
			LanguageProcessor.LanguageChanged += new LanguageProcessor.LangChangedEventHandler(this.OnLanguageChanged);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Sets localized texts before layout and showing.
			this.OnLanguageChanged();
			Rectangle workingArea = Screen.FromHandle(base.Handle).WorkingArea;
			// Anchors the toolbar 32 scaled pixels in from the right and top edges of its screen's
			// working area.
			base.Left = workingArea.Right - DpiProcessor.GetScaledValue(32, ScaleXY.X) - base.Width;
			base.Top = workingArea.Top + DpiProcessor.GetScaledValue(32, ScaleXY.Y);
			this.UpdateEditCfgTriLocation(null);
			// Setting Checked here raises the thin button's CheckedChanged handler, which only
			// rewrites the same width into EditConfig.
			this.tsbtnEditCfgThin.Checked = (EditConfig.LineWidth == AppConfig.EditThinLineWidth);
			// InitEdit must run before ShowEditForm and UpdateLayout, since both read the layer it
			// creates and ShowEditForm relies on its Owner being set.
			this.InitEdit();
			this.LoadFontSizes();
			this.UpdateLayout();
			this.ShowEditForm();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			WhiteBoardForm.instance = null;
			// The drawing overlay goes with its toolbar: Mono does not close owned forms, and the
			// overlay lets only DoClose through.
			this.editForm.DoClose();
			LanguageProcessor.LanguageChanged -= new LanguageProcessor.LangChangedEventHandler(this.OnLanguageChanged);
		}

		/// <summary>
		/// Shows the layer over the full screen bounds and hands it the toolbar's own rectangle as
		/// ControlRegion.
		/// </summary>
		private void ShowEditForm()
		{
			if (this.editForm != null)
			{
				this.editForm.Visible = true;
				this.editForm.EditRegion = Screen.FromHandle(base.Handle).Bounds;
				this.editForm.ControlRegion = new Rectangle(this.Location, this.Size);
				this.editForm.Show();
			}
		}

		/// <summary>
		/// Fills the 21 fixed sizes and selects the one equal to EditConfig.FontSize; a stored size
		/// not in the list, such as 13, leaves nothing selected, so 18 is selected and also written
		/// back to EditConfig.
		/// </summary>
		private void LoadFontSizes()
		{
			int[] fontSizes = new int[]{8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96};
			this.tscboFontSize.Items.Clear();
			for (int i = 0; i < fontSizes.Length; i++)
			{
				this.tscboFontSize.Items.Add(fontSizes[i]);
				if (fontSizes[i] == EditConfig.FontSize)
				{
					this.tscboFontSize.SelectedIndex = i;
				}
			}
			if (this.tscboFontSize.SelectedIndex == -1)
			{
				this.tscboFontSize.SelectedNum = EditConfig.FontSize = 18;
			}
		}

		private void AdjustDpiSettings()
		{
			if (DpiProcessor.Scaled)
			{
				this.AdjustToolStripItemSizes(this.tsEditOper, true);
				this.AdjustToolStripItemSizes(this.tsEditCfg, true);
			}
		}

		/// <summary>
		/// Centers the marker under the given button using the strip offset plus the button's
		/// bounds; with strip left 8, button left 62, width 30 and marker width 5 this gives 8 + 62
		/// + 15 - 2 = 83. Null hides the marker.
		/// </summary>
		private void UpdateEditCfgTriLocation(ToolStripButton drawBtnChecked)
		{
			if (drawBtnChecked == null)
			{
				this.picEditCfgTri.Visible = false;
				return;
			}
			this.picEditCfgTri.Left = this.tsEditOper.Left + drawBtnChecked.Bounds.Left + drawBtnChecked.Width / 2 - this.picEditCfgTri.Width / 2;
			this.picEditCfgTri.Visible = true;
		}

		/// <summary>
		/// Builds the layer, makes the toolbar its owner and keeps its ControlRegion equal to the
		/// toolbar's rectangle whenever it moves, resizes or changes visibility, using an empty
		/// rectangle while hidden.
		/// </summary>
		private void InitEdit()
		{
			this.editForm = new RecEditForm();
			this.editForm.Visible = false;
			this.editForm.Owner = this;
			this.editForm.EditModeChanged += new EventHandler(this.OnEditModeChanged);
			this.LocationChanged += delegate(object a, EventArgs b)
			{
				this.editForm.ControlRegion = new Rectangle(this.Location, this.Size);
			};
			this.SizeChanged += delegate(object a, EventArgs b)
			{
				this.editForm.ControlRegion = new Rectangle(this.Location, this.Size);
			};
			base.VisibleChanged += delegate(object a, EventArgs b)
			{
				this.editForm.ControlRegion = (this.Visible ? new Rectangle(this.Location, this.Size) : Rectangle.Empty);
			};
			// Checks exactly one width button; any stored width that matches neither middle nor
			// thick falls back to thin.
			if (EditConfig.LineWidth == AppConfig.EditMiddleLineWidth)
			{
				this.tsbtnEditCfgMiddle.Checked = true;
			}
			else if (EditConfig.LineWidth == AppConfig.EditThickLineWidth)
			{
				this.tsbtnEditCfgThick.Checked = true;
			}
			else
			{
				this.tsbtnEditCfgThin.Checked = true;
			}
			this.tsColorEditCfg.SelectedColor = EditConfig.LineColor;
		}

		/// <summary>
		/// Moves focus to the panel whenever the pointer enters either strip.
		/// </summary>
		private void BindMouseEnterEvents()
		{
			this.tsEditOper.MouseEnter += delegate(object a, EventArgs b)
			{
				this.pnlEdit.Focus();
			};
			this.tsEditCfg.MouseEnter += delegate(object a, EventArgs b)
			{
				this.pnlEdit.Focus();
			};
		}

		/// <summary>
		/// Wires state handlers: each tool button shows its hover image while checked so the active
		/// tool stays highlighted.
		/// </summary>
		private void RegisterOperButtonCheckedEventHandlers()
		{
			this.tsbtnEditRect.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditRect.Image = (this.tsbtnEditRect.Checked ? ResMgr.Table.QuickEditToolbarRectHover : ResMgr.Table.QuickEditToolbarRectNormal);
			};
			this.tsbtnEditEllipse.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditEllipse.Image = (this.tsbtnEditEllipse.Checked ? ResMgr.Table.EllipseHover : ResMgr.Table.EllipseNormal);
			};
			this.tsbtnEditLine.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditLine.Image = (this.tsbtnEditLine.Checked ? ResMgr.Table.LineHover : ResMgr.Table.LineNormal);
			};
			this.tsbtnEditArrow.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditArrow.Image = (this.tsbtnEditArrow.Checked ? ResMgr.Table.ArrowHover : ResMgr.Table.ArrowNormal);
			};
			this.tsbtnEditBrush.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditBrush.Image = (this.tsbtnEditBrush.Checked ? ResMgr.Table.BrushHover : ResMgr.Table.BrushNormal);
			};
			this.tsbtnEditHighlighter.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditHighlighter.Image = (this.tsbtnEditHighlighter.Checked ? ResMgr.Table.QuickEditToolbarHighlighterHover : ResMgr.Table.QuickEditToolbarHighlighterNormal);
			};
			this.tsbtnEditText.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditText.Image = (this.tsbtnEditText.Checked ? ResMgr.Table.FontHover : ResMgr.Table.FontNormal);
			};
			this.tsbtnEditCfgThin.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditCfgThin.Image = (this.tsbtnEditCfgThin.Checked ? Resources.record_recctrlv_small_hover : Resources.record_recctrlv_small_normal);
				// A width is written to EditConfig only by the button becoming checked; the one
				// being unchecked leaves it alone.
				if (this.tsbtnEditCfgThin.Checked)
				{
					EditConfig.LineWidth = AppConfig.EditThinLineWidth;
				}
			};
			this.tsbtnEditCfgMiddle.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditCfgMiddle.Image = (this.tsbtnEditCfgMiddle.Checked ? Resources.record_recctrlv_middle_hover : Resources.record_recctrlv_middle_normal);
				if (this.tsbtnEditCfgMiddle.Checked)
				{
					EditConfig.LineWidth = AppConfig.EditMiddleLineWidth;
				}
			};
			this.tsbtnEditCfgThick.CheckedChanged += delegate(object a, EventArgs b)
			{
				this.tsbtnEditCfgThick.Image = (this.tsbtnEditCfgThick.Checked ? Resources.record_recctrlv_large_hover : Resources.record_recctrlv_large_normal);
				if (this.tsbtnEditCfgThick.Checked)
				{
					EditConfig.LineWidth = AppConfig.EditThickLineWidth;
				}
			};
			this.tsColorEditCfg.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				// The same color box edits two settings: in highlighter mode it stores
				// HighlightColor, otherwise LineColor.
				if (e.PropertyName == "SelectedColor")
				{
					if (this.editForm != null && this.editForm.EditMode == EditMode.Highlighter)
					{
						EditConfig.HighlightColor = this.tsColorEditCfg.SelectedColor;
					}
					else
					{
						EditConfig.LineColor = this.tsColorEditCfg.SelectedColor;
					}
				}
			};
			this.tsColorEditCfg.BeginChoosingCustomColor += delegate(object a, EventArgs b)
			{
				// Turns off the layer's EnableEditOperation while the custom color chooser is
				// open; the matching End handler turns it back on, so the two must stay paired.
				this.EnableEdit(false);
			};
			this.tsColorEditCfg.EndChoosingCustomColor += delegate(object a, EventArgs b)
			{
				this.EnableEdit(true);
			};
			this.tscboFontSize.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				if (e.PropertyName == "SelectedNum")
				{
					EditConfig.FontSize = this.tscboFontSize.SelectedNum;
				}
			};
			this.tscboFontSize.DropDown += delegate(object a, EventArgs b)
			{
				// Same pairing for the font size drop-down: editing is off while the list is open.
				this.EnableEdit(false);
			};
			this.tscboFontSize.DropDownClosed += delegate(object a, EventArgs b)
			{
				this.EnableEdit(true);
			};
		}

		/// <summary>
		/// Makes the seven tool buttons act as one radio group: every other button is unchecked,
		/// then the given one gets the requested state and the marker follows it. A null button
		/// leaves all unchecked and hides the marker.
		/// </summary>
		private void CheckDrawButton(ToolStripButton btnSetting, bool check)
		{
			ToolStripButton[] drawButtons = new ToolStripButton[]{this.tsbtnEditRect, this.tsbtnEditEllipse, this.tsbtnEditLine, this.tsbtnEditArrow, this.tsbtnEditBrush, this.tsbtnEditHighlighter, this.tsbtnEditText};
			for (int i = 0; i < drawButtons.Length; i++)
			{
				ToolStripButton toolStripButton = drawButtons[i];
				if (toolStripButton != null && toolStripButton != btnSetting)
				{
					toolStripButton.Checked = false;
				}
			}
			if (btnSetting != null)
			{
				btnSetting.Checked = check;
				this.UpdateEditCfgTriLocation(btnSetting.Checked ? btnSetting : null);
				return;
			}
			this.UpdateEditCfgTriLocation(null);
		}

		private void tsbtnEditRect_Click(object sender, EventArgs e)
		{
			// Each tool click toggles: clicking the active tool unchecks it and sets
			// EditMode.None.
			this.CheckDrawButton(this.tsbtnEditRect, !this.tsbtnEditRect.Checked);
			this.ChangeEditMode(this.tsbtnEditRect.Checked ? EditMode.Rectangle : EditMode.None);
		}

		private void tsbtnEditEllipse_Click(object sender, EventArgs e)
		{
			this.CheckDrawButton(this.tsbtnEditEllipse, !this.tsbtnEditEllipse.Checked);
			this.ChangeEditMode(this.tsbtnEditEllipse.Checked ? EditMode.Ellipse : EditMode.None);
		}

		private void tsbtnEditLine_Click(object sender, EventArgs e)
		{
			this.CheckDrawButton(this.tsbtnEditLine, !this.tsbtnEditLine.Checked);
			this.ChangeEditMode(this.tsbtnEditLine.Checked ? EditMode.Line : EditMode.None);
		}

		private void tsbtnEditArrow_Click(object sender, EventArgs e)
		{
			this.CheckDrawButton(this.tsbtnEditArrow, !this.tsbtnEditArrow.Checked);
			this.ChangeEditMode(this.tsbtnEditArrow.Checked ? EditMode.Arrow : EditMode.None);
		}

		private void tsbtnEditBrush_Click(object sender, EventArgs e)
		{
			this.CheckDrawButton(this.tsbtnEditBrush, !this.tsbtnEditBrush.Checked);
			this.ChangeEditMode(this.tsbtnEditBrush.Checked ? EditMode.Brush : EditMode.None);
		}

		private void tsbtnEditHighlighter_Click(object sender, EventArgs e)
		{
			this.CheckDrawButton(this.tsbtnEditHighlighter, !this.tsbtnEditHighlighter.Checked);
			this.ChangeEditMode(this.tsbtnEditHighlighter.Checked ? EditMode.Highlighter : EditMode.None);
		}

		private void tsbtnEditText_Click(object sender, EventArgs e)
		{
			this.CheckDrawButton(this.tsbtnEditText, !this.tsbtnEditText.Checked);
			this.ChangeEditMode(this.tsbtnEditText.Checked ? EditMode.Text : EditMode.None);
		}

		private void tsbtnEditUndo_Click(object sender, EventArgs e)
		{
			if (this.editForm != null)
			{
				this.editForm.Undo();
			}
		}

		private void tsbtnEditClear_Click(object sender, EventArgs e)
		{
			if (this.editForm != null)
			{
				this.editForm.RemoveAllElements(true);
			}
		}

		private void tsbtnScreenShot_Click(object sender, EventArgs e)
		{
			// Leaves any drawing mode before capturing.
			this.ChangeEditMode(EditMode.None);
			bool hidden = false;
			if (AppConfig.CaptureHideWhilecapturing)
			{
				this.Hide();
				hidden = true;
			}
			CaptureParams captureParams = new CaptureParams();
			captureParams.Mode = CaptureMode.AllInOne;
			captureParams.OutputTypes.Add(CaptureOutputType.QuickEdit);
			// Starts an all-in-one capture whose output goes to quick edit; the toolbar, if hidden
			// here, is shown again only after this call returns.
			CaptureProcessor.ScreenCapture(null, captureParams);
			if (hidden)
			{
				base.Show();
				this.BringToFront();
			}
		}

		/// <summary>
		/// Width buttons are exclusive; the CheckedChanged handlers do the image swap and config
		/// write.
		/// </summary>
		private void tsbtnEditCfgThin_Click(object sender, EventArgs e)
		{
			this.tsbtnEditCfgThin.Checked = true;
			this.tsbtnEditCfgMiddle.Checked = (this.tsbtnEditCfgThick.Checked = false);
		}

		private void tsbtnEditCfgMiddle_Click(object sender, EventArgs e)
		{
			this.tsbtnEditCfgMiddle.Checked = true;
			this.tsbtnEditCfgThin.Checked = (this.tsbtnEditCfgThick.Checked = false);
		}

		private void tsbtnEditCfgThick_Click(object sender, EventArgs e)
		{
			this.tsbtnEditCfgThick.Checked = true;
			this.tsbtnEditCfgMiddle.Checked = (this.tsbtnEditCfgThin.Checked = false);
		}

		private void ChangeEditMode(EditMode mode)
		{
			if (this.editForm != null)
			{
				this.editForm.EditMode = mode;
			}
		}

		private void EnableEdit(bool enable)
		{
			if (this.editForm != null)
			{
				this.editForm.EnableEditOperation = enable;
			}
		}

		/// <summary>
		/// Runs after the layer's mode changes, from either side; the sender check ignores any
		/// other RecEditForm. When a mode is active, text mode shows the font size controls instead
		/// of the width buttons, and the color box is loaded from the setting that mode uses. With
		/// no mode, the strip visibility is left as is, since UpdateLayout hides the whole settings
		/// strip.
		/// </summary>
		private void OnEditModeChanged(object sender, EventArgs e)
		{
			if (this.editForm != null && sender == this.editForm)
			{
				this.tsbtnEditRect.Checked = (this.editForm.EditMode == EditMode.Rectangle);
				this.tsbtnEditEllipse.Checked = (this.editForm.EditMode == EditMode.Ellipse);
				this.tsbtnEditLine.Checked = (this.editForm.EditMode == EditMode.Line);
				this.tsbtnEditArrow.Checked = (this.editForm.EditMode == EditMode.Arrow);
				this.tsbtnEditBrush.Checked = (this.editForm.EditMode == EditMode.Brush);
				this.tsbtnEditHighlighter.Checked = (this.editForm.EditMode == EditMode.Highlighter);
				this.tsbtnEditText.Checked = (this.editForm.EditMode == EditMode.Text);
				this.picEditCfgTri.Visible = (this.editForm.EditMode != EditMode.None);
				if (this.editForm.EditMode != EditMode.None)
				{
					this.tsbtnEditCfgThin.Visible = (this.tsbtnEditCfgMiddle.Visible = (this.tsbtnEditCfgThick.Visible = (this.editForm.EditMode != EditMode.Text)));
					this.tslblA.Visible = (this.tscboFontSize.Visible = (this.editForm.EditMode == EditMode.Text));
					this.tsColorEditCfg.SelectedColor = ((this.editForm.EditMode == EditMode.Highlighter) ? EditConfig.HighlightColor : EditConfig.LineColor);
				}
				this.UpdateLayout();
			}
		}

		/// <summary>
		/// Scales sizes only when DPI scaling is on; items with AutoSize on size themselves and are
		/// skipped.
		/// </summary>
		protected void AdjustToolStripItemSizes(ToolStrip toolstrip, bool imageScalingSize)
		{
			if (!DpiProcessor.Scaled || toolstrip == null)
			{
				return;
			}
			if (imageScalingSize)
			{
				toolstrip.ImageScalingSize = DpiProcessor.GetScaledSize(toolstrip.ImageScalingSize);
			}
			foreach (ToolStripItem toolStripItem in toolstrip.Items)
			{
				if (!toolStripItem.AutoSize)
				{
					toolStripItem.Size = DpiProcessor.GetScaledSize(toolStripItem.Size);
				}
			}
		}

		/// <summary>
		/// Switches between the two heights and shows or hides the settings strip with its marker.
		/// Image sizes and normal, hover and down images are reapplied on every call.
		/// </summary>
		private void UpdateLayout()
		{
			if (this.editForm != null && this.editForm.EditMode != EditMode.None)
			{
				base.Height = WhiteBoardForm.DRAWING_HEIGHT;
				this.tsEditCfg.Visible = (this.picEditCfgTri.Visible = true);
				this.pnlEdit.Update();
			}
			else
			{
				this.tsEditCfg.Visible = (this.picEditCfgTri.Visible = false);
				base.Height = WhiteBoardForm.NORMAL_HEIGHT;
			}
			this.tsbtnEditArrow.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditBrush.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditClear.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditEllipse.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditHighlighter.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditLine.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditRect.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditText.ImageSize = DpiProcessor.GetScaledSize(18, 18);
			this.tsbtnEditUndo.ImageSize = DpiProcessor.GetScaledSize(16, 16);
			this.tsbtnScreenShot.ImageSize = DpiProcessor.GetScaledSize(22, 22);
			this.tsbtnEditArrow.SetImage(ResMgr.Table.ArrowNormal, ResMgr.Table.ArrowHover, ResMgr.Table.ArrowDown);
			this.tsbtnEditBrush.SetImage(ResMgr.Table.BrushNormal, ResMgr.Table.BrushHover, ResMgr.Table.BrushDown);
			this.tsbtnEditClear.SetImage(ResMgr.Table.EraserNormal, ResMgr.Table.EraserHover, ResMgr.Table.EraserDown);
			this.tsbtnEditEllipse.SetImage(ResMgr.Table.EllipseNormal, ResMgr.Table.EllipseHover, ResMgr.Table.EllipseDown);
			this.tsbtnEditHighlighter.SetImage(ResMgr.Table.QuickEditToolbarHighlighterNormal, ResMgr.Table.QuickEditToolbarHighlighterHover, ResMgr.Table.QuickEditToolbarHighlighterDown);
			this.tsbtnEditLine.SetImage(ResMgr.Table.LineNormal, ResMgr.Table.LineHover, ResMgr.Table.LineDown);
			this.tsbtnEditRect.SetImage(ResMgr.Table.QuickEditToolbarRectNormal, ResMgr.Table.QuickEditToolbarRectHover, ResMgr.Table.QuickEditToolbarRectDown);
			this.tsbtnEditText.SetImage(ResMgr.Table.FontNormal, ResMgr.Table.FontHover, ResMgr.Table.FontDown);
			this.tsbtnEditUndo.SetImage(ResMgr.Table.QuickEditToolbarUndoNormal, ResMgr.Table.QuickEditToolbarUndoHover, ResMgr.Table.QuickEditToolbarUndoDown);
			this.tsbtnScreenShot.SetImage(ResMgr.Table.Screenshot, ResMgr.Table.ScreenshotHover, ResMgr.Table.ScreenshotDown);
		}

		/// <summary>
		/// Runs at load and on every language change; the designer's texts are placeholders
		/// replaced here.
		/// </summary>
		private void OnLanguageChanged()
		{
			this.Text = LangEx.Get("AdvancedCaptureWhiteBoard");
			this.tsbtnEditRect.Text = LangEx.Get("PaintEditRectangle");
			this.tsbtnEditEllipse.Text = LangEx.Get("PaintEditEllipse");
			this.tsbtnEditLine.Text = LangEx.Get("PaintEditLine");
			this.tsbtnEditArrow.Text = LangEx.Get("PaintEditArrow");
			this.tsbtnEditBrush.Text = LangEx.Get("PaintEditPencil");
			this.tsbtnEditHighlighter.Text = LangEx.Get("PaintEditHighLight");
			this.tsbtnEditText.Text = LangEx.Get("PaintEditText");
			this.tsbtnEditUndo.Text = LangEx.Get("PaintEditUndo");
			this.tsbtnEditClear.Text = LangEx.Get("PaintEditClear");
			this.tsbtnScreenShot.Text = LangEx.Get("CommScreenshot");
			this.tsbtnEditCfgThin.Text = LangEx.Get("PaintEditLineThin");
			this.tsbtnEditCfgMiddle.Text = LangEx.Get("PaintEditLineMedium");
			this.tsbtnEditCfgThick.Text = LangEx.Get("PaintEditLineThick");
		}

		/// <summary>
		/// Disposes designer components, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the form's 30 pixel top padding leaves room above the panel that fills
		/// the rest, holding the tool strip, the settings strip and the marker.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(WhiteBoardForm));
			this.pnlEdit = new Panel();
			this.picEditCfgTri = new PictureBox();
			this.tsEditCfg = new ToolStripEx();
			this.tsbtnEditCfgThin = new ToolStripButton();
			this.tsbtnEditCfgMiddle = new ToolStripButton();
			this.tsbtnEditCfgThick = new ToolStripButton();
			this.tslblA = new ToolStripLabel();
			this.tscboFontSize = new ToolstripNumberComboBox();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tsColorEditCfg = new ToolStripColorBox();
			this.tsEditOper = new ToolStripEx();
			this.tsbtnEditRect = new ToolStripButtonEx();
			this.tsbtnEditEllipse = new ToolStripButtonEx();
			this.tsbtnEditLine = new ToolStripButtonEx();
			this.tsbtnEditArrow = new ToolStripButtonEx();
			this.tsbtnEditBrush = new ToolStripButtonEx();
			this.tsbtnEditHighlighter = new ToolStripButtonEx();
			this.tsbtnEditText = new ToolStripButtonEx();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.tsbtnEditUndo = new ToolStripButtonEx();
			this.tsbtnEditClear = new ToolStripButtonEx();
			this.tsbtnScreenShot = new ToolStripButtonEx();
			this.pnlEdit.SuspendLayout();
			((ISupportInitialize)this.picEditCfgTri).BeginInit();
			this.tsEditCfg.SuspendLayout();
			this.tsEditOper.SuspendLayout();
			base.SuspendLayout();
			this.pnlEdit.BackColor = Color.Transparent;
			this.pnlEdit.BackgroundImage = Resources.record_recctrl_edit_bkg;
			this.pnlEdit.Controls.Add(this.picEditCfgTri);
			this.pnlEdit.Controls.Add(this.tsEditCfg);
			this.pnlEdit.Controls.Add(this.tsEditOper);
			this.pnlEdit.Dock = DockStyle.Fill;
			this.pnlEdit.Location = new Point(0, 30);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new Size(356, 90);
			this.pnlEdit.TabIndex = 6;
			this.picEditCfgTri.BackColor = Color.Transparent;
			this.picEditCfgTri.Image = Resources.record_recctrl_tri_editbkg;
			this.picEditCfgTri.Location = new Point(30, 33);
			this.picEditCfgTri.Name = "picEditCfgTri";
			this.picEditCfgTri.Size = new Size(5, 5);
			this.picEditCfgTri.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picEditCfgTri.TabIndex = 5;
			this.picEditCfgTri.TabStop = false;
			this.tsEditCfg.AutoSize = false;
			this.tsEditCfg.BackColor = Color.Transparent;
			this.tsEditCfg.BackgroundImage = Resources.record_recctrl_editcfg_bkg;
			this.tsEditCfg.BackgroundImageLayout = ImageLayout.Stretch;
			this.tsEditCfg.Dock = DockStyle.None;
			this.tsEditCfg.GripStyle = ToolStripGripStyle.Hidden;
			this.tsEditCfg.ImageScalingSize = new Size(24, 24);
			this.tsEditCfg.Items.AddRange(new ToolStripItem[]
			{
				this.tsbtnEditCfgThin,
				this.tsbtnEditCfgMiddle,
				this.tsbtnEditCfgThick,
				this.tslblA,
				this.tscboFontSize,
				this.toolStripSeparator3,
				this.tsColorEditCfg
			});
			this.tsEditCfg.Location = new Point(8, 38);
			this.tsEditCfg.Name = "tsEditCfg";
			this.tsEditCfg.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
			this.tsEditCfg.Size = new Size(340, 40);
			this.tsEditCfg.TabIndex = 3;
			this.tsEditCfg.Tag = "cfg";
			this.tsbtnEditCfgThin.AutoSize = false;
			this.tsbtnEditCfgThin.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditCfgThin.Image = Resources.record_recctrlv_small_normal;
			this.tsbtnEditCfgThin.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbtnEditCfgThin.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditCfgThin.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditCfgThin.Name = "tsbtnEditCfgThin";
			this.tsbtnEditCfgThin.Size = new Size(28, 28);
			this.tsbtnEditCfgThin.Click += new EventHandler(this.tsbtnEditCfgThin_Click);
			this.tsbtnEditCfgMiddle.AutoSize = false;
			this.tsbtnEditCfgMiddle.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditCfgMiddle.Image = Resources.record_recctrlv_middle_normal;
			this.tsbtnEditCfgMiddle.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbtnEditCfgMiddle.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditCfgMiddle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.tsbtnEditCfgMiddle.Name = "tsbtnEditCfgMiddle";
			this.tsbtnEditCfgMiddle.Size = new Size(28, 28);
			this.tsbtnEditCfgMiddle.Click += new EventHandler(this.tsbtnEditCfgMiddle_Click);
			this.tsbtnEditCfgThick.AutoSize = false;
			this.tsbtnEditCfgThick.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditCfgThick.Image = Resources.record_recctrlv_large_normal;
			this.tsbtnEditCfgThick.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbtnEditCfgThick.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditCfgThick.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.tsbtnEditCfgThick.Name = "tsbtnEditCfgThick";
			this.tsbtnEditCfgThick.Size = new Size(28, 28);
			this.tsbtnEditCfgThick.Click += new EventHandler(this.tsbtnEditCfgThick_Click);
			this.tslblA.AutoSize = false;
			this.tslblA.Image = Resources.record_recctrlv_text_hover;
			this.tslblA.ImageScaling = ToolStripItemImageScaling.None;
			this.tslblA.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.tslblA.Name = "tslblA";
			this.tslblA.Size = new Size(28, 28);
			this.tslblA.Visible = false;
			this.tscboFontSize.AutoSize = false;
			this.tscboFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.tscboFontSize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.tscboFontSize.Name = "tscboFontSize";
			this.tscboFontSize.SelectedNum = 0;
			this.tscboFontSize.Size = new Size(48, 25);
			this.tscboFontSize.Visible = false;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 32);
			this.toolStripSeparator3.Tag = "cfg";
			this.tsColorEditCfg.AutoSize = false;
			this.tsColorEditCfg.ImageScaling = ToolStripItemImageScaling.None;
			this.tsColorEditCfg.Margin = new System.Windows.Forms.Padding(0);
			this.tsColorEditCfg.Name = "tsColorEditCfg";
			this.tsColorEditCfg.SelectedColor = Color.Red;
			this.tsColorEditCfg.Size = new Size(230, 32);
			this.tsEditOper.AutoSize = false;
			this.tsEditOper.BackColor = Color.FromArgb(221, 221, 221);
			this.tsEditOper.Dock = DockStyle.None;
			this.tsEditOper.GripStyle = ToolStripGripStyle.Hidden;
			this.tsEditOper.Items.AddRange(new ToolStripItem[]
			{
				this.tsbtnEditRect,
				this.tsbtnEditEllipse,
				this.tsbtnEditLine,
				this.tsbtnEditArrow,
				this.tsbtnEditBrush,
				this.tsbtnEditHighlighter,
				this.tsbtnEditText,
				this.toolStripSeparator2,
				this.tsbtnEditUndo,
				this.tsbtnEditClear,
				this.tsbtnScreenShot
			});
			this.tsEditOper.Location = new Point(8, 5);
			this.tsEditOper.Name = "tsEditOper";
			this.tsEditOper.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.tsEditOper.Size = new Size(340, 28);
			this.tsEditOper.TabIndex = 2;
			this.tsEditOper.Tag = "oper";
			this.tsbtnEditRect.AutoSize = false;
			this.tsbtnEditRect.BackgroundImageLayout = ImageLayout.Stretch;
			this.tsbtnEditRect.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditRect.DownImage = null;
			this.tsbtnEditRect.HoverImage = null;
			this.tsbtnEditRect.Image = (Image)componentResourceManager.GetObject("tsbtnEditRect.Image");
			this.tsbtnEditRect.ImageSize = new Size(0, 0);
			this.tsbtnEditRect.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditRect.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditRect.Name = "tsbtnEditRect";
			this.tsbtnEditRect.NormalImage = null;
			this.tsbtnEditRect.Size = new Size(30, 24);
			this.tsbtnEditRect.Text = "Rectangle";
			this.tsbtnEditRect.Click += new EventHandler(this.tsbtnEditRect_Click);
			this.tsbtnEditEllipse.AutoSize = false;
			this.tsbtnEditEllipse.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditEllipse.DownImage = null;
			this.tsbtnEditEllipse.HoverImage = null;
			this.tsbtnEditEllipse.Image = (Image)componentResourceManager.GetObject("tsbtnEditEllipse.Image");
			this.tsbtnEditEllipse.ImageSize = new Size(0, 0);
			this.tsbtnEditEllipse.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditEllipse.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditEllipse.Name = "tsbtnEditEllipse";
			this.tsbtnEditEllipse.NormalImage = null;
			this.tsbtnEditEllipse.Size = new Size(30, 24);
			this.tsbtnEditEllipse.Text = "Ellipse";
			this.tsbtnEditEllipse.Click += new EventHandler(this.tsbtnEditEllipse_Click);
			this.tsbtnEditLine.AutoSize = false;
			this.tsbtnEditLine.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditLine.DownImage = null;
			this.tsbtnEditLine.HoverImage = null;
			this.tsbtnEditLine.Image = (Image)componentResourceManager.GetObject("tsbtnEditLine.Image");
			this.tsbtnEditLine.ImageSize = new Size(0, 0);
			this.tsbtnEditLine.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditLine.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditLine.Name = "tsbtnEditLine";
			this.tsbtnEditLine.NormalImage = null;
			this.tsbtnEditLine.Size = new Size(30, 24);
			this.tsbtnEditLine.Text = "Line";
			this.tsbtnEditLine.Click += new EventHandler(this.tsbtnEditLine_Click);
			this.tsbtnEditArrow.AutoSize = false;
			this.tsbtnEditArrow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditArrow.DownImage = null;
			this.tsbtnEditArrow.HoverImage = null;
			this.tsbtnEditArrow.Image = (Image)componentResourceManager.GetObject("tsbtnEditArrow.Image");
			this.tsbtnEditArrow.ImageSize = new Size(0, 0);
			this.tsbtnEditArrow.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditArrow.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditArrow.Name = "tsbtnEditArrow";
			this.tsbtnEditArrow.NormalImage = null;
			this.tsbtnEditArrow.Size = new Size(30, 24);
			this.tsbtnEditArrow.Text = "Arrow";
			this.tsbtnEditArrow.Click += new EventHandler(this.tsbtnEditArrow_Click);
			this.tsbtnEditBrush.AutoSize = false;
			this.tsbtnEditBrush.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditBrush.DownImage = null;
			this.tsbtnEditBrush.HoverImage = null;
			this.tsbtnEditBrush.Image = (Image)componentResourceManager.GetObject("tsbtnEditBrush.Image");
			this.tsbtnEditBrush.ImageSize = new Size(0, 0);
			this.tsbtnEditBrush.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditBrush.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditBrush.Name = "tsbtnEditBrush";
			this.tsbtnEditBrush.NormalImage = null;
			this.tsbtnEditBrush.Size = new Size(30, 24);
			this.tsbtnEditBrush.Text = "Curve";
			this.tsbtnEditBrush.Click += new EventHandler(this.tsbtnEditBrush_Click);
			this.tsbtnEditHighlighter.AutoSize = false;
			this.tsbtnEditHighlighter.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditHighlighter.DownImage = null;
			this.tsbtnEditHighlighter.HoverImage = null;
			this.tsbtnEditHighlighter.Image = (Image)componentResourceManager.GetObject("tsbtnEditHighlighter.Image");
			this.tsbtnEditHighlighter.ImageSize = new Size(0, 0);
			this.tsbtnEditHighlighter.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditHighlighter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditHighlighter.Name = "tsbtnEditHighlighter";
			this.tsbtnEditHighlighter.NormalImage = null;
			this.tsbtnEditHighlighter.Size = new Size(30, 24);
			this.tsbtnEditHighlighter.Text = "Brush";
			this.tsbtnEditHighlighter.Click += new EventHandler(this.tsbtnEditHighlighter_Click);
			this.tsbtnEditText.AutoSize = false;
			this.tsbtnEditText.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditText.DownImage = null;
			this.tsbtnEditText.HoverImage = null;
			this.tsbtnEditText.Image = (Image)componentResourceManager.GetObject("tsbtnEditText.Image");
			this.tsbtnEditText.ImageSize = new Size(0, 0);
			this.tsbtnEditText.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditText.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditText.Name = "tsbtnEditText";
			this.tsbtnEditText.NormalImage = null;
			this.tsbtnEditText.Size = new Size(30, 24);
			this.tsbtnEditText.Text = "Text";
			this.tsbtnEditText.Click += new EventHandler(this.tsbtnEditText_Click);
			this.toolStripSeparator2.ForeColor = SystemColors.Control;
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 24);
			this.toolStripSeparator2.Tag = "oper";
			this.tsbtnEditUndo.AutoSize = false;
			this.tsbtnEditUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditUndo.DownImage = null;
			this.tsbtnEditUndo.HoverImage = null;
			this.tsbtnEditUndo.Image = (Image)componentResourceManager.GetObject("tsbtnEditUndo.Image");
			this.tsbtnEditUndo.ImageSize = new Size(0, 0);
			this.tsbtnEditUndo.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditUndo.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditUndo.Name = "tsbtnEditUndo";
			this.tsbtnEditUndo.NormalImage = null;
			this.tsbtnEditUndo.Size = new Size(30, 24);
			this.tsbtnEditUndo.Text = "Undo";
			this.tsbtnEditUndo.Click += new EventHandler(this.tsbtnEditUndo_Click);
			this.tsbtnEditClear.AutoSize = false;
			this.tsbtnEditClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnEditClear.DownImage = null;
			this.tsbtnEditClear.HoverImage = null;
			this.tsbtnEditClear.Image = (Image)componentResourceManager.GetObject("tsbtnEditClear.Image");
			this.tsbtnEditClear.ImageSize = new Size(0, 0);
			this.tsbtnEditClear.ImageTransparentColor = Color.Magenta;
			this.tsbtnEditClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tsbtnEditClear.Name = "tsbtnEditClear";
			this.tsbtnEditClear.NormalImage = null;
			this.tsbtnEditClear.Size = new Size(30, 24);
			this.tsbtnEditClear.Text = "Clear";
			this.tsbtnEditClear.Click += new EventHandler(this.tsbtnEditClear_Click);
			this.tsbtnScreenShot.AutoSize = false;
			this.tsbtnScreenShot.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbtnScreenShot.DownImage = null;
			this.tsbtnScreenShot.HoverImage = null;
			this.tsbtnScreenShot.Image = (Image)componentResourceManager.GetObject("tsbtnScreenShot.Image");
			this.tsbtnScreenShot.ImageSize = new Size(0, 0);
			this.tsbtnScreenShot.ImageTransparentColor = Color.Magenta;
			this.tsbtnScreenShot.Name = "tsbtnScreenShot";
			this.tsbtnScreenShot.NormalImage = null;
			this.tsbtnScreenShot.Size = new Size(30, 24);
			this.tsbtnScreenShot.Text = "Screenshot";
			this.tsbtnScreenShot.Click += new EventHandler(this.tsbtnScreenShot_Click);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(356, 120);
			base.Controls.Add(this.pnlEdit);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Location = new Point(0, 0);
			base.Name = "WhiteBoardForm";
			base.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "White board";
			this.pnlEdit.ResumeLayout(false);
			((ISupportInitialize)this.picEditCfgTri).EndInit();
			this.tsEditCfg.ResumeLayout(false);
			this.tsEditCfg.PerformLayout();
			this.tsEditOper.ResumeLayout(false);
			this.tsEditOper.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
