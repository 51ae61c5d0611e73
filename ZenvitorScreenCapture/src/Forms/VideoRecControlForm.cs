/*
 * Runs an always-on-top bar that controls a recording session and, while editing is on, an owned
 * RecEditForm that draws on the screen. Button clicks call RecordProcessor, and the recorder's
 * status comes back through the static Rec events, whose handlers update the buttons through
 * SafeBeginInvokeCallback. Turning editing on or off switches the form between two DPI-scaled
 * heights and shows or hides editForm. Tool buttons set editForm.EditMode, and editForm's
 * EditModeChanged sets the buttons back to match. Line width, colour and font size are written
 * into the shared EditConfig. The constructor binds events, OnLoad fills lists from config, and
 * OnFormClosing unbinds them and closes editForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture;

using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Recording;
using Zenvitor.ScreenCapture.Recording.Edit;
using Zenvitor.Utils.Record;

using Zenvitor.ScreenCapture.Properties;

using Zenvitor.ScreenCaptureLanguage;
using log4net;

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class VideoRecControlForm : RecControlBaseForm
    {
        /// <summary>
        /// Form heights for the editing and non-editing states, scaled once at construction; the
        /// designer client height of 168 matches the editing layout.
        /// </summary>
        private int EDITING_HEIGHT = DpiProcessor.GetScaledValue(168, ScaleXY.Y);
        private int UNEDITING_HEIGHT = DpiProcessor.GetScaledValue(77, ScaleXY.Y);

        /// <summary>
        /// Either device may be null: the SelectedWebcam setter passes null when the camera is
        /// switched off or was off before.
        /// </summary>
        public class SelectedWebcamChangedEventArgs : EventArgs
        {
            public WebCamDevice OldDevice { get; private set; }
            public WebCamDevice NewDevice { get; private set; }
            public SelectedWebcamChangedEventArgs(WebCamDevice oldDevice, WebCamDevice newDevice)
            {
                this.OldDevice = oldDevice;
                this.NewDevice = newDevice;
            }
        }
        public delegate void SelectedWebcamChangedEventHandler(object sender, SelectedWebcamChangedEventArgs args);
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nobody subscribes.
        /// </summary>
        public event SelectedWebcamChangedEventHandler SelectedWebcamChanged =
            new SelectedWebcamChangedEventHandler((sender, args) => { });
        public event EventHandler EditingStateChanged = new EventHandler((sender, args) => { });

        /// <summary>
        /// Created at field initialisation so it already exists when the constructor calls
        /// RegisterEditFormEvents; it is set to null only on closing, which is why every later use
        /// checks for null.
        /// </summary>
        private RecEditForm editForm = new RecEditForm();
        private readonly ILog log = LogManager.GetLogger(typeof(VideoRecControlForm));
        /// <summary>
        /// InitializeComponent must run first because every later step touches designer controls;
        /// the Lang subscription is removed again in OnFormClosing.
        /// </summary>
        public VideoRecControlForm() 
        {
            InitializeComponent();
            this.TopMost = true;

            ToolStripRenderer renderer = new RecControlToolStripRender();
            this.tsRecCtrlLeft.Renderer = renderer;
            this.tsRecCtrlRight.Renderer = renderer;
            this.tsEditOper.Renderer = new RecCtrlEditToolStripRender();
            this.tsEditCfg.Renderer = new RecCtrlEditToolStripRender();

            this.Font = Fonts.Font12;
            AdjustDpiSettings();
            // The backing field starts as true, so this assignment really does run
            // OnEditingChanged: the form shrinks to UNEDITING_HEIGHT, the edit panels are hidden,
            // and editForm is cleared and hidden.
            this.Editing = false;
            this.DisableUserClose = true;
            this.EditRegion = Rectangle.Empty;

            Lang.LanguageChanged += OnLanguageChanged;

            BindRecStatusChangedEvents();
            BindMouseEnterEvents();
            RegisterOperButtonCheckedEventHandlers();
            RegisterEditFormEvents();
        }

        #region Override Methods
        /// <summary>
        /// Restores the designer padding at the current DPI, then fills labels, volume, width,
        /// colour, webcam and font lists. Thin is checked only when it is already the width, so
        /// InitEdit still reads the width chosen before.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Padding = DpiProcessor.GetScaledPadding(new Padding(5, 36, 5, 10));
            OnLanguageChanged();
            UpdateEditCfgTriLocation(null);
            this.tsbtnEditCfgThin.Checked = (EditConfig.LineWidth == AppConfig.EditThinLineWidth);
            UpdateRecordingTime();
            InitVolume();
            InitEdit();
            UpdateWebcamList();
            LoadFontSizes();
        }

        /// <summary>
        /// The base class may cancel the close, so cleanup runs only when the close goes ahead.
        /// Unhooking the static Rec and Lang events stops them from calling into a closed form;
        /// nulling editForm makes every later null check skip it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                log.Debug("Closing.");
                Lang.LanguageChanged -= OnLanguageChanged;
                UnBindRecStatusChangedEvents();
                if (editForm != null)
                {
                    editForm.DoClose();
                    editForm = null;
                }
            }
        }

        /// <summary>
        /// The close button only hides the bar. Editing is switched off first so drawings are
        /// cleared and editForm is hidden along with it.
        /// </summary>
        protected override void OnCloseButtonClicked()
        {
            tsbtnEdit.Checked = false;
            this.Editing = false;
            this.Visible = false;
        }
        #endregion

        /// <summary>
        /// The button stays disabled until OnRecPaused or OnRecResume re-enables it, so a second
        /// click cannot send another request while the first is still pending. Paused is set only
        /// by those handlers.
        /// </summary>
        private void tsbtnPause_Click(object sender, EventArgs e)
        {
            tsbtnPause.Enabled = false;
            if (this.Paused)
            {
                RecordProcessor.ResumeRecording();
            }
            else
            {
                RecordProcessor.PauseRecording();
            }
        }

        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled together so pause cannot be sent after stop.
            tsbtnStop.Enabled = tsbtnPause.Enabled = false;
            RecordProcessor.StopRecording();
        }

        /// <summary>
        /// Rebuilds the drop-down from RecordEnv.WebCamDevices and resets the icon to the "add"
        /// image. With no devices the split button is disabled and left empty.
        /// </summary>
        private void UpdateWebcamList()
        {
            tsbtnWebcams.DropDown.Items.Clear();
            tsbtnWebcams.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_addcam;
            WebCamDevice[] webcams = RecordEnv.WebCamDevices;
            if (webcams.Length == 0)
            {
                tsbtnWebcams.Enabled = false;
                return;
            }

            for (int i = 0; i < webcams.Length; ++i)
            {
                WebCamDevice webcam = webcams[i];
                ToolStripMenuItem toolMenu = new ToolStripMenuItem();
                toolMenu.Text = webcam.Name;
                toolMenu.Tag = webcam;
                toolMenu.Image = Properties.Resources.blank_transparent;

                tsbtnWebcams.DropDownItems.Add(toolMenu);
                toolMenu.Click += OnWebcamItemClick;
                // The first device starts out checked, so GetSelectedCamera has a choice even if
                // the user never opens the list.
                toolMenu.Checked = i == 0;
            }

            tsbtnWebcams.Enabled = true;
        }

        /// <summary>
        /// If EditConfig.FontSize is not in the fixed list (say 13), nothing is selected and both
        /// the combo and EditConfig fall back to 18.
        /// </summary>
        private void LoadFontSizes()
        {
            int[] sizes = new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96 };
            tscboFontSize.Items.Clear();
            for (int i = 0; i < sizes.Length; ++i)
            {
                tscboFontSize.Items.Add(sizes[i]);
                if (sizes[i] == EditConfig.FontSize)
                {
                    tscboFontSize.SelectedIndex = i;
                }
            }

            if (tscboFontSize.SelectedIndex == -1)
            {
                tscboFontSize.SelectedNum = EditConfig.FontSize = 18;
            }
        }

        /// <summary>
        /// Keeps exactly one menu item checked, like a radio group. It does not change
        /// SelectedWebcam; the checked device is used the next time the main button turns the
        /// camera on.
        /// </summary>
        private void OnWebcamItemClick(object sender, EventArgs e)
        {
            foreach (ToolStripItem toolItem in tsbtnWebcams.DropDownItems)
            {
                ToolStripMenuItem toolMenu = toolItem as ToolStripMenuItem;
                if (toolMenu != null)
                {
                    toolMenu.Checked = toolMenu == sender;
                }
            }
        }

        private void btnSetClose_Click(object sender, EventArgs e)
        { this.Visible = false; }

        /// <summary>
        /// The button's checked look and the Editing state are flipped together so they stay in
        /// step.
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            tsbtnEdit.Checked = !this.Editing;
            this.Editing = !this.Editing;
        }

        private Zenvitor.Utils.Record.WebCamDevice selectedWebcam;
        /// <summary>
        /// Acts only on a real change: it swaps the icon between the add and remove images, then
        /// raises SelectedWebcamChanged with the previous and new device. Assigning the current
        /// value again does nothing.
        /// </summary>
        public Zenvitor.Utils.Record.WebCamDevice SelectedWebcam
        {
            get { return selectedWebcam; }
            set 
            {
                if (selectedWebcam != value)
                {
                    WebCamDevice prevCam = selectedWebcam;
                    selectedWebcam = value;
                    tsbtnWebcams.Image = SelectedWebcam != null ? Properties.Resources.record_recctrl_btn_delcam :
                        Properties.Resources.record_recctrl_btn_addcam;
                    SelectedWebcamChanged(this, new SelectedWebcamChangedEventArgs(prevCam, value));
                }                
            }
        }

        /// <summary>
        /// Toggles the camera: an active camera is switched off (null), otherwise the checked menu
        /// device is used. If no device is checked, the value stays null and no event fires.
        /// </summary>
        private void tsbtnWebcams_ButtonClick(object sender, EventArgs e)
        {
            SelectedWebcam = SelectedWebcam != null ? null : GetSelectedCamera();
        }

        private void tkbVolume_Scroll(object sender, System.EventArgs e)
        {
            this.SetAudioVolume(tkbVolume.Value);
        }

        /// <summary>
        /// With no audio input, the slider is hidden and disabled. Otherwise it takes the device's
        /// current volume, and reading it also unmutes a muted device.
        /// </summary>
        private void InitVolume()
        {
            tkbVolume.Visible = tkbVolume.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.NoAudio;
            if (tkbVolume.Visible)
            {
                tkbVolume.Value = GetAudioVolume();
            }
        }

        /// <summary>
        /// Returns the device of the first checked menu item whose Tag holds a WebCamDevice, or
        /// null when none qualifies.
        /// </summary>
        private WebCamDevice GetSelectedCamera()
        {
            foreach (ToolStripItem toolItem in tsbtnWebcams.DropDownItems)
            {
                ToolStripMenuItem toolMenu = toolItem as ToolStripMenuItem;
                if (toolMenu != null && toolMenu.Checked)
                {
                    WebCamDevice webcam = toolMenu.Tag as WebCamDevice;
                    if (webcam != null) return webcam;
                }
            }

            return null;
        }

        /// <summary>
        /// Hovering over a tool strip moves focus to the panel that contains it.
        /// </summary>
        private void BindMouseEnterEvents()
        {
            tsRecCtrlLeft.MouseEnter += delegate { pnlToolbar.Focus(); };
            tsRecCtrlRight.MouseEnter += delegate { pnlToolbar.Focus(); };
            tsEditOper.MouseEnter += delegate { pnlEdit.Focus(); };
            tsEditCfg.MouseEnter += delegate { pnlEdit.Focus(); };
        }

        /// <summary>
        /// Uses the same method groups as UnBindRecStatusChangedEvents, so the -= calls there
        /// remove exactly these subscriptions.
        /// </summary>
        private void BindRecStatusChangedEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onRecording += OnRecRecording;
            Rec.onResume += OnRecResume;
            Rec.onPaused += OnRecPaused;
            Rec.onStopping += OnRecStopping;
        }

        private void UnBindRecStatusChangedEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onRecording -= OnRecRecording;
            Rec.onResume -= OnRecResume;
            Rec.onPaused -= OnRecPaused;
            Rec.onStopping -= OnRecStopping;
        }

        /// <summary>
        /// Puts the pause button back in its "pause" state and re-enables the volume slider only
        /// when an audio input is in use.
        /// </summary>
        private void OnRecStart(string identify)
        {
            log.InfoFormat("OnRecStart: {0}.", identify);
            BaseForm.FormCallback callback = new BaseForm.FormCallback(() =>
                {
                    tsbtnPause.Enabled = true;
                    tsbtnPause.Text = Lang.RecordPause;
                    tsbtnPause.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_pause;
                    Paused = false;
                    tkbVolume.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.NoAudio;
                    UpdateLayout();
                });
            // Control updates are handed to SafeBeginInvokeCallback as a callback rather than run
            // in place inside the Rec event.
            SafeBeginInvokeCallback(callback);
        }

        /// <summary>
        /// Only records the elapsed milliseconds in base.LastUpdateTime; no controls are changed
        /// here.
        /// </summary>
        private void OnRecRecording(string identify, long millisecond, long dataSize)
        {
            BaseForm.FormCallback callback = new BaseForm.FormCallback(() =>
                {
                    base.LastUpdateTime = millisecond;
                });
            SafeBeginInvokeCallback(callback);
        }

        private void OnRecResume(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);
            BaseForm.FormCallback callback = new BaseForm.FormCallback(() =>
                {
                    // The Paused guard makes a repeated resume notification a no-op.
                    if (Paused)
                    {
                        Paused = false;
                        tsbtnPause.Enabled = true;
                        tsbtnPause.Text = Lang.RecordPause;
                        tsbtnPause.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_pause;
                        UpdateLayout();
                    }
                });
            SafeBeginInvokeCallback(callback);
        }

        /// <summary>
        /// Turns the pause button into a resume button and re-enables it, ending the lock set by
        /// tsbtnPause_Click.
        /// </summary>
        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            BaseForm.FormCallback callback = new BaseForm.FormCallback(() =>
                {
                    Paused = true;
                    tsbtnPause.Enabled = true;
                    tsbtnPause.Text = Lang.RecordResume;
                    tsbtnPause.Image = Properties.Resources.record_recctrl_btn_start;
                    UpdateLayout();
                });
            SafeBeginInvokeCallback(callback);
        }

        /// <summary>
        /// Only disables both buttons; the stop arguments are logged and not used otherwise.
        /// </summary>
        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.InfoFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile,
                millisecond);
            BaseForm.FormCallback callback = new BaseForm.FormCallback(()=>
                {
                    tsbtnPause.Enabled = false;
                    tsbtnStop.Enabled = false;
                });
            SafeBeginInvokeCallback(callback);
        }

        #region Editing
        /// <summary>
        /// Starts as true on purpose, so the constructor's Editing = false is a real change that
        /// runs OnEditingChanged.
        /// </summary>
        private bool editing = true;
        public bool Editing
        {
            get { return editing; }
            set
            {
                if (editing != value)
                {
                    editing = value;
                    OnEditingChanged();
                }
            }
        }
        /// <summary>
        /// Copied to editForm only when editing turns on; changing it while editing is already on
        /// is not passed on.
        /// </summary>
        public Rectangle EditRegion { get; set; }

        /// <summary>
        /// Called after the recorded region moved: while editing, editForm takes the current
        /// EditRegion and redraws in it.
        /// </summary>
        public void UpdateEditingShow()
        {
            if (Editing && editForm != null)
            {
                editForm.EditRegion = this.EditRegion;
                editForm.UpdateShow();
            }
        }

        /// <summary>
        /// Turning editing on grows the form, paints the edit panel at once, and shows editForm
        /// with the draw region and this bar's screen rectangle. Turning it off removes all
        /// elements and clears undo history, so editing restarts blank. EditingStateChanged is
        /// raised in both directions.
        /// </summary>
        private void OnEditingChanged()
        {
            if (Editing)
            {
                this.Height = EDITING_HEIGHT;
                pnlEditTri.Visible = true;
                pnlEdit.Visible = true;
                pnlEdit.Update();
                if (editForm != null)
                {
                    editForm.EditRegion = this.EditRegion;
                    editForm.ControlRegion = new Rectangle(Location, Size);
                    editForm.Show();
                }
            }
            else
            {
                if (editForm != null)
                {
                    editForm.RemoveAllElements(false);
                    editForm.ClearUndoRedoState();
                    editForm.Hide();
                }
                pnlEditTri.Visible = false;
                pnlEdit.Visible = false;
                this.Height = UNEDITING_HEIGHT;
            }

            EditingStateChanged(this, new EventArgs());
        }

        /// <summary>
        /// Each tool button swaps between its normal and hover image as Checked changes. The width
        /// buttons write EditConfig.LineWidth only when they become checked, so unchecking a
        /// sibling never overwrites the chosen width.
        /// </summary>
        private void RegisterOperButtonCheckedEventHandlers()
        {
            tsbtnEditRect.CheckedChanged += delegate
                {
                    tsbtnEditRect.Image = tsbtnEditRect.Checked ? Resources.record_recctrlv_rect_hover :
                        Resources.record_recctrlv_rect_normal;
                };
            tsbtnEditEllipse.CheckedChanged += delegate
                {
                    tsbtnEditEllipse.Image = tsbtnEditEllipse.Checked ? Resources.record_recctrlv_ellipse_hover :
                        Resources.record_recctrlv_ellipse_normal;
                };
            tsbtnEditLine.CheckedChanged += delegate
                {
                    tsbtnEditLine.Image = tsbtnEditLine.Checked ? Resources.record_recctrlv_line_hover :
                        Resources.record_recctrlv_line_normal;
                };
            tsbtnEditArrow.CheckedChanged += delegate
                {
                    tsbtnEditArrow.Image = tsbtnEditArrow.Checked ? Resources.record_recctrlv_arrow_hover :
                        Resources.record_recctrlv_arrow_normal;
                };
            tsbtnEditBrush.CheckedChanged += delegate
                {
                    tsbtnEditBrush.Image = tsbtnEditBrush.Checked ? Resources.record_recctrlv_brush_hover :
                        Resources.record_recctrlv_brush_normal;
                };
            tsbtnEditHighlighter.CheckedChanged += delegate
                {
                    tsbtnEditHighlighter.Image = tsbtnEditHighlighter.Checked ? Resources.record_recctrlv_highlighter_hover :
                        Resources.record_recctrlv_highlighter_normal;
                };
            tsbtnEditText.CheckedChanged += delegate
                {
                    tsbtnEditText.Image = tsbtnEditText.Checked ? Resources.record_recctrlv_text_hover :
                        Resources.record_recctrlv_text_normal;
                };
            tsbtnEditCfgThin.CheckedChanged += delegate
                {
                    tsbtnEditCfgThin.Image = tsbtnEditCfgThin.Checked ? Resources.record_recctrlv_small_hover :
                        Resources.record_recctrlv_small_normal;
                    if (tsbtnEditCfgThin.Checked)
                    {
                        EditConfig.LineWidth = AppConfig.EditThinLineWidth;
                    }
                };
            tsbtnEditCfgMiddle.CheckedChanged += delegate
            {
                tsbtnEditCfgMiddle.Image = tsbtnEditCfgMiddle.Checked ? Resources.record_recctrlv_middle_hover :
                    Resources.record_recctrlv_middle_normal;
                if (tsbtnEditCfgMiddle.Checked)
                {
                    EditConfig.LineWidth = AppConfig.EditMiddleLineWidth;
                }
            };
            tsbtnEditCfgThick.CheckedChanged += delegate
            {
                tsbtnEditCfgThick.Image = tsbtnEditCfgThick.Checked ? Resources.record_recctrlv_large_hover :
                    Resources.record_recctrlv_large_normal;
                if (tsbtnEditCfgThick.Checked)
                {
                    EditConfig.LineWidth = AppConfig.EditThickLineWidth;
                }
            };
            // The chosen colour goes to HighlightColor in highlighter mode and to LineColor in
            // every other mode, including when editForm is gone.
            tsColorEditCfg.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "SelectedColor")
                {
                    if (editForm != null && editForm.EditMode == EditMode.Highlighter)
                    {
                        EditConfig.HighlightColor = tsColorEditCfg.SelectedColor;
                    }
                    else
                    {
                        EditConfig.LineColor = tsColorEditCfg.SelectedColor;
                    }
                }
            };
            // While the custom colour dialog or the font drop-down is open, editForm operations
            // are suspended, and they are restored when it closes.
            tsColorEditCfg.BeginChoosingCustomColor += delegate
            {
                if (editForm != null)
                {
                    editForm.EnableEditOperation = false;
                }
            };
            tsColorEditCfg.EndChoosingCustomColor += delegate
            {
                if (editForm != null)
                {
                    editForm.EnableEditOperation = true;
                }
            };
            tscboFontSize.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "SelectedNum")
                {
                    EditConfig.FontSize = tscboFontSize.SelectedNum;
                }
            };
        
            tscboFontSize.DropDown += delegate
            {
                if (editForm != null)
                {
                    editForm.EnableEditOperation = false;
                }
            };
            tscboFontSize.DropDownClosed += delegate
            {
                if (editForm != null)
                {
                    editForm.EnableEditOperation = true;
                }
            };
        }

        /// <summary>
        /// Keeps editForm.ControlRegion equal to this bar's screen bounds, and Empty while the bar
        /// is hidden. It subscribes nothing if editForm is already null, and the handlers do
        /// nothing once closing has released it.
        /// </summary>
        private void RegisterEditFormEvents()
        {
            if (editForm == null) return;
            this.LocationChanged += delegate { if (editForm != null) editForm.ControlRegion = new Rectangle(Location, Size); };
            this.SizeChanged += delegate { if (editForm != null) editForm.ControlRegion = new Rectangle(Location, Size); };
            this.VisibleChanged += delegate
            {
                if (editForm != null) editForm.ControlRegion = this.Visible ? new Rectangle(Location, Size) : Rectangle.Empty;
            };
        }

        /// <summary>
        /// Makes the seven drawing buttons mutually exclusive: every button except btnSetting is
        /// unchecked, then btnSetting takes check. The config arrow is placed under it when it is
        /// checked and hidden otherwise. Example: Rect is checked and clicked again, so check is
        /// false, all seven end up unchecked and the arrow hides.
        /// </summary>
        private void CheckDrawButton(ToolStripButton btnSetting, bool check)
        {
            ToolStripButton[] btnDraws = new ToolStripButton[]
            {
                tsbtnEditRect, tsbtnEditEllipse, tsbtnEditLine, tsbtnEditArrow, tsbtnEditBrush,
                tsbtnEditHighlighter, tsbtnEditText
            };
            foreach (ToolStripButton btn in btnDraws)
            {
                if (btn != null && btn != btnSetting)
                {
                    btn.Checked = false;
                }
            }
            if (btnSetting != null)
            {
                btnSetting.Checked = check;
                UpdateEditCfgTriLocation(btnSetting.Checked ? btnSetting : null);
            }
            else
            {
                UpdateEditCfgTriLocation(null);
            }
        }

        #region Edit Handler
        /// <summary>
        /// Clicking a checked tool unchecks it, and its mode falls back to None; clicking an
        /// unchecked one selects it and its mode. The other six handlers follow the same pattern.
        /// </summary>
        private void tsbtnEditRect_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Both do nothing once editForm has been released on closing.
        /// </summary>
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

        /// <summary>
        /// The new button is checked before the others are unchecked; because only a button that
        /// becomes checked writes a width, EditConfig.LineWidth ends up with the clicked width.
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
        #endregion

        private void ChangeEditMode(EditMode mode)
        {
            if (editForm != null)
            {
                editForm.EditMode = mode;
            }
        }

        /// <summary>
        /// Centres the arrow under the given button in pnlEdit coordinates. Example: strip Left 7,
        /// button Bounds.Left 32, width 30 and arrow width 5 give 7 + 32 + 15 - 2 = 52. Null hides
        /// the arrow.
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

        #endregion // End of Editing

        /// <summary>
        /// 根据DPI适配界面。
        /// </summary>
        private void AdjustDpiSettings()
        {
            // Does nothing at the default scale; otherwise it resizes the items of all four tool
            // strips through the base-class helper.
            if (!DpiProcessor.Scaled) return;
            AdjustToolStripItemSizes(tsRecCtrlLeft, true);
            AdjustToolStripItemSizes(tsRecCtrlRight, true);
            AdjustToolStripItemSizes(tsEditOper, true);
            AdjustToolStripItemSizes(tsEditCfg, true);
        }

        #region Edit Config
        /// <summary>
        /// Checks the width button that matches EditConfig.LineWidth; any value other than the
        /// middle or thick width selects Thin. It also makes editForm an owned, hidden window and
        /// listens for mode changes it makes on its own.
        /// </summary>
        private void InitEdit()
        {
            if (EditConfig.LineWidth == AppConfig.EditMiddleLineWidth)
            {
                tsbtnEditCfgMiddle.Checked = true;
            }
            else if (EditConfig.LineWidth == AppConfig.EditThickLineWidth)
            {
                tsbtnEditCfgThick.Checked = true;
            }
            else
            {
                tsbtnEditCfgThin.Checked = true;
            }

            tsColorEditCfg.SelectedColor = EditConfig.LineColor;
            if (editForm != null)
            {
                editForm.Visible = false;
                editForm.Owner = this;
                editForm.EditModeChanged += OnEditModeChanged;
            }
        }

        /// <summary>
        /// Runs when editForm changes its own mode: the seven buttons are set to match, so at most
        /// one is checked. Text mode shows the font size instead of the width buttons, and the
        /// colour box shows the highlight colour only in highlighter mode. When the mode is None,
        /// the arrow hides and the width and font visibility stay as they were.
        /// </summary>
        private void OnEditModeChanged(object sender, EventArgs e)
        {
            if (editForm == null || sender != editForm) return;
            tsbtnEditRect.Checked = editForm.EditMode == EditMode.Rectangle;
            tsbtnEditEllipse.Checked = editForm.EditMode == EditMode.Ellipse;
            tsbtnEditLine.Checked = editForm.EditMode == EditMode.Line;
            tsbtnEditArrow.Checked = editForm.EditMode == EditMode.Arrow;
            tsbtnEditBrush.Checked = editForm.EditMode == EditMode.Brush;
            tsbtnEditHighlighter.Checked = editForm.EditMode == EditMode.Highlighter;
            tsbtnEditText.Checked = editForm.EditMode == EditMode.Text;

            picEditCfgTri.Visible = editForm.EditMode != EditMode.None;
            if (editForm.EditMode != EditMode.None)
            {
                tsbtnEditCfgThin.Visible = tsbtnEditCfgMiddle.Visible = tsbtnEditCfgThick.Visible =
                        editForm.EditMode != EditMode.Text;
                tslblA.Visible = tscboFontSize.Visible = editForm.EditMode == EditMode.Text;
                tsColorEditCfg.SelectedColor = editForm.EditMode == EditMode.Highlighter
                    ? EditConfig.HighlightColor : EditConfig.LineColor;
            }
        }
        #endregion // Edit Config

        #region Volume
        /// <summary>
        /// Returns 0 when there is no audio input. Otherwise it picks the microphone or
        /// system-sound device, unmutes it if muted as a side effect, and returns its volume.
        /// </summary>
        private int GetAudioVolume()
        {
            if (RecordEnv.UsingAudioInput == enumAudioInput.NoAudio)
            {
                return 0;
            }

            bool isMicrophone = RecordEnv.UsingAudioInput == enumAudioInput.MicroPhone;
            var deviceInfo = isMicrophone ? RecordEnv.UsingMicrophoneDevice
                : RecordEnv.UsingSystemSoundDevice;
            var devType = isMicrophone ? enumAudioDeviceType.mic : enumAudioDeviceType.speaker;

            if (RecAudio.MuteGet(devType, deviceInfo))
            {
                RecAudio.MuteSet(devType, false, deviceInfo);
            }
            return RecAudio.VolumeGet(devType, deviceInfo);
        }

        /// <summary>
        /// Values outside 0 to 100 (the slider's range) and the no-audio case are ignored. Failures
        /// from RecAudio are logged and not rethrown, so a slider drag never throws.
        /// </summary>
        private void SetAudioVolume(int volume)
        {
            if (volume < 0 || volume > 100)
            {
                return;
            }

            if (RecordEnv.UsingAudioInput == enumAudioInput.NoAudio)
            {
                return;
            }

            bool isMicrophone = RecordEnv.UsingAudioInput == enumAudioInput.MicroPhone;
            try
            {
                if (isMicrophone)
                {
                    RecAudio.VolumeSet(enumAudioDeviceType.mic, volume, RecordEnv.UsingMicrophoneDevice);
                }
                else
                {
                    RecAudio.VolumeSet(enumAudioDeviceType.speaker, volume, RecordEnv.UsingSystemSoundDevice);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in setting volume, {0}.", ex.Message);
            }
        }
        #endregion // Volume

        #region Update Layout
        /// <summary>
        /// Places the edit arrow under the Edit button by turning its offset in tsRecCtrlRight into
        /// pnlEdit coordinates. The two edit strips are then laid out with a scaled margin on each
        /// side, so a 350-wide client with margin 7 gives strips 336 wide at left 7. The layout
        /// stacks tsEditOper, then the config arrow, then tsEditCfg.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            picEditOperTri.Left = pnlToolbar.Left - pnlEdit.Left + tsRecCtrlRight.Left + tsbtnEdit.Bounds.Left
                + (tsbtnEdit.Size.Width / 2) - (picEditOperTri.Width / 2);
            int margin = DpiProcessor.GetScaledValue(7, ScaleXY.X);
            tsEditCfg.Left = tsEditOper.Left = margin;
            tsEditCfg.Width = tsEditOper.Width = pnlEdit.ClientSize.Width - margin * 2;
            picEditCfgTri.Top = tsEditOper.Bottom;
            tsEditCfg.Top = picEditCfgTri.Bottom;

            this.ResumeLayout();
        }
        #endregion

        /// <summary>
        /// The pause text depends on Paused, so a language change during a pause keeps "resume".
        /// The layout is refreshed at the end because it depends on button positions.
        /// </summary>
        private void OnLanguageChanged()
        {
            UpdateRecordingTime();
            toolTip.SetToolTip(tkbVolume, Lang.RecordVolume);
            
            tsbtnPause.Text = this.Paused ? Lang.RecordResume : Lang.RecordPause;
            tsbtnStop.Text = Lang.RecordStop;
            tsbtnEdit.Text = Lang.btnEdit;
            tsbtnWebcams.Text = Lang.RecordWebCamera;

            tsbtnEditRect.Text = Lang.editorRectangle;
            tsbtnEditEllipse.Text = Lang.editorEllipse;
            tsbtnEditLine.Text = Lang.editorLine;
            tsbtnEditArrow.Text = Lang.editorArrow;
            tsbtnEditBrush.Text = Lang.editorPencil;
            tsbtnEditHighlighter.Text = Lang.editorHighLight;
            tsbtnEditText.Text = Lang.editorText;
            tsbtnEditUndo.Text = Lang.editorUndo;
            tsbtnEditClear.Text = Lang.editorClear;
            tsbtnEditCfgThin.Text = Lang.editorLineThin;
            tsbtnEditCfgMiddle.Text = Lang.editorLineMedium;
            tsbtnEditCfgThick.Text = Lang.editorLineThick;
            UpdateLayout();
        }
        #region AutoGenerated Code
        /// <summary>
        /// Disposes the designer container, which holds the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout at 96 DPI with AutoScaleMode.Dpi. pnlToolbar is docked at the top, and
        /// pnlEditTri (y 70) sits directly above pnlEdit (y 81), both docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoRecControlForm));
            this.pnlEditTri = new System.Windows.Forms.Panel();
            this.picEditOperTri = new System.Windows.Forms.PictureBox();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.picEditCfgTri = new System.Windows.Forms.PictureBox();
            this.tsEditCfg = new System.Windows.Forms.ToolStrip();
            this.tsbtnEditCfgThin = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditCfgMiddle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditCfgThick = new System.Windows.Forms.ToolStripButton();
            this.tslblA = new System.Windows.Forms.ToolStripLabel();
            this.tscboFontSize = new Zenvitor.ScreenCapture.Controls.ToolstripNumberComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsColorEditCfg = new Zenvitor.ScreenCapture.Controls.ToolStripColorBox();
            this.tsEditOper = new System.Windows.Forms.ToolStrip();
            this.tsbtnEditRect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditEllipse = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditLine = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditArrow = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditBrush = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditHighlighter = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnEditUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditClear = new System.Windows.Forms.ToolStripButton();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.tsRecCtrlRight = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnWebcams = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.pnlVolume = new System.Windows.Forms.Panel();
            this.tkbVolume = new Zenvitor.ScreenCapture.Controls.VolumeTrackbar();
            this.pnlPicbox = new System.Windows.Forms.Panel();
            this.picVuMeter = new System.Windows.Forms.PictureBox();
            this.tsRecCtrlLeft = new System.Windows.Forms.ToolStrip();
            this.tsbtnPause = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlEditTri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditOperTri)).BeginInit();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).BeginInit();
            this.tsEditCfg.SuspendLayout();
            this.tsEditOper.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.tsRecCtrlRight.SuspendLayout();
            this.pnlVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbVolume)).BeginInit();
            this.pnlPicbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).BeginInit();
            this.tsRecCtrlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditTri
            // 
            this.pnlEditTri.Controls.Add(this.picEditOperTri);
            this.pnlEditTri.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEditTri.Location = new System.Drawing.Point(5, 70);
            this.pnlEditTri.Name = "pnlEditTri";
            this.pnlEditTri.Size = new System.Drawing.Size(350, 11);
            this.pnlEditTri.TabIndex = 6;
            // 
            // picEditOperTri
            // 
            this.picEditOperTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditOperTri.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_tri_edit;
            this.picEditOperTri.Location = new System.Drawing.Point(281, 0);
            this.picEditOperTri.Name = "picEditOperTri";
            this.picEditOperTri.Size = new System.Drawing.Size(12, 11);
            this.picEditOperTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditOperTri.TabIndex = 4;
            this.picEditOperTri.TabStop = false;
            // 
            // pnlEdit
            // 
            this.pnlEdit.BackColor = System.Drawing.Color.Transparent;
            this.pnlEdit.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_edit_bkg;
            this.pnlEdit.Controls.Add(this.picEditCfgTri);
            this.pnlEdit.Controls.Add(this.tsEditCfg);
            this.pnlEdit.Controls.Add(this.tsEditOper);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEdit.Location = new System.Drawing.Point(5, 81);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(350, 77);
            this.pnlEdit.TabIndex = 5;
            // 
            // picEditCfgTri
            // 
            this.picEditCfgTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditCfgTri.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_tri_editbkg;
            this.picEditCfgTri.Location = new System.Drawing.Point(30, 33);
            this.picEditCfgTri.Name = "picEditCfgTri";
            this.picEditCfgTri.Size = new System.Drawing.Size(5, 5);
            this.picEditCfgTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditCfgTri.TabIndex = 5;
            this.picEditCfgTri.TabStop = false;
            // 
            // tsEditCfg
            // 
            this.tsEditCfg.AutoSize = false;
            this.tsEditCfg.BackColor = System.Drawing.Color.Transparent;
            this.tsEditCfg.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_editcfg_bkg;
            this.tsEditCfg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsEditCfg.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEditCfg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditCfg.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsEditCfg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditCfgThin,
            this.tsbtnEditCfgMiddle,
            this.tsbtnEditCfgThick,
            this.tslblA,
            this.tscboFontSize,
            this.toolStripSeparator3,
            this.tsColorEditCfg});
            this.tsEditCfg.Location = new System.Drawing.Point(7, 38);
            this.tsEditCfg.Name = "tsEditCfg";
            this.tsEditCfg.Padding = new System.Windows.Forms.Padding(4, 3, 0, 4);
            this.tsEditCfg.Size = new System.Drawing.Size(340, 34);
            this.tsEditCfg.TabIndex = 3;
            this.tsEditCfg.Tag = "cfg";
            // 
            // tsbtnEditCfgThin
            // 
            this.tsbtnEditCfgThin.AutoSize = false;
            this.tsbtnEditCfgThin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThin.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_small_normal;
            this.tsbtnEditCfgThin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThin.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditCfgThin.Name = "tsbtnEditCfgThin";
            this.tsbtnEditCfgThin.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgThin.Click += new System.EventHandler(this.tsbtnEditCfgThin_Click);
            // 
            // tsbtnEditCfgMiddle
            // 
            this.tsbtnEditCfgMiddle.AutoSize = false;
            this.tsbtnEditCfgMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgMiddle.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_middle_normal;
            this.tsbtnEditCfgMiddle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgMiddle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgMiddle.Name = "tsbtnEditCfgMiddle";
            this.tsbtnEditCfgMiddle.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgMiddle.Click += new System.EventHandler(this.tsbtnEditCfgMiddle_Click);
            // 
            // tsbtnEditCfgThick
            // 
            this.tsbtnEditCfgThick.AutoSize = false;
            this.tsbtnEditCfgThick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThick.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_large_normal;
            this.tsbtnEditCfgThick.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThick.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgThick.Name = "tsbtnEditCfgThick";
            this.tsbtnEditCfgThick.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgThick.Click += new System.EventHandler(this.tsbtnEditCfgThick_Click);
            // 
            // tslblA
            // 
            this.tslblA.AutoSize = false;
            this.tslblA.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_text_hover;
            this.tslblA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslblA.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tslblA.Name = "tslblA";
            this.tslblA.Size = new System.Drawing.Size(28, 28);
            this.tslblA.Visible = false;
            // 
            // tscboFontSize
            // 
            this.tscboFontSize.AutoSize = false;
            this.tscboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscboFontSize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tscboFontSize.Name = "tscboFontSize";
            this.tscboFontSize.SelectedNum = 0;
            this.tscboFontSize.Size = new System.Drawing.Size(48, 25);
            this.tscboFontSize.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator3.Tag = "cfg";
            // 
            // tsColorEditCfg
            // 
            this.tsColorEditCfg.AutoSize = false;
            this.tsColorEditCfg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsColorEditCfg.Margin = new System.Windows.Forms.Padding(0);
            this.tsColorEditCfg.Name = "tsColorEditCfg";
            this.tsColorEditCfg.SelectedColor = System.Drawing.Color.Red;
            this.tsColorEditCfg.Size = new System.Drawing.Size(230, 32);
            // 
            // tsEditOper
            // 
            this.tsEditOper.AutoSize = false;
            this.tsEditOper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tsEditOper.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEditOper.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditOper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditRect,
            this.tsbtnEditEllipse,
            this.tsbtnEditLine,
            this.tsbtnEditArrow,
            this.tsbtnEditBrush,
            this.tsbtnEditHighlighter,
            this.tsbtnEditText,
            this.toolStripSeparator2,
            this.tsbtnEditUndo,
            this.tsbtnEditClear});
            this.tsEditOper.Location = new System.Drawing.Point(7, 5);
            this.tsEditOper.Name = "tsEditOper";
            this.tsEditOper.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tsEditOper.Size = new System.Drawing.Size(340, 28);
            this.tsEditOper.TabIndex = 2;
            this.tsEditOper.Tag = "oper";
            // 
            // tsbtnEditRect
            // 
            this.tsbtnEditRect.AutoSize = false;
            this.tsbtnEditRect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbtnEditRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditRect.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_rect_normal;
            this.tsbtnEditRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditRect.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditRect.Name = "tsbtnEditRect";
            this.tsbtnEditRect.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditRect.Text = "Rectangle";
            this.tsbtnEditRect.Click += new System.EventHandler(this.tsbtnEditRect_Click);
            // 
            // tsbtnEditEllipse
            // 
            this.tsbtnEditEllipse.AutoSize = false;
            this.tsbtnEditEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditEllipse.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_ellipse_normal;
            this.tsbtnEditEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditEllipse.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditEllipse.Name = "tsbtnEditEllipse";
            this.tsbtnEditEllipse.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditEllipse.Text = "Ellipse";
            this.tsbtnEditEllipse.Click += new System.EventHandler(this.tsbtnEditEllipse_Click);
            // 
            // tsbtnEditLine
            // 
            this.tsbtnEditLine.AutoSize = false;
            this.tsbtnEditLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditLine.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_line_normal;
            this.tsbtnEditLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditLine.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditLine.Name = "tsbtnEditLine";
            this.tsbtnEditLine.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditLine.Text = "Line";
            this.tsbtnEditLine.Click += new System.EventHandler(this.tsbtnEditLine_Click);
            // 
            // tsbtnEditArrow
            // 
            this.tsbtnEditArrow.AutoSize = false;
            this.tsbtnEditArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditArrow.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_arrow_normal;
            this.tsbtnEditArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditArrow.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditArrow.Name = "tsbtnEditArrow";
            this.tsbtnEditArrow.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditArrow.Text = "Arrow";
            this.tsbtnEditArrow.Click += new System.EventHandler(this.tsbtnEditArrow_Click);
            // 
            // tsbtnEditBrush
            // 
            this.tsbtnEditBrush.AutoSize = false;
            this.tsbtnEditBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditBrush.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_brush_normal;
            this.tsbtnEditBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditBrush.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditBrush.Name = "tsbtnEditBrush";
            this.tsbtnEditBrush.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditBrush.Text = "Curve";
            this.tsbtnEditBrush.Click += new System.EventHandler(this.tsbtnEditBrush_Click);
            // 
            // tsbtnEditHighlighter
            // 
            this.tsbtnEditHighlighter.AutoSize = false;
            this.tsbtnEditHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditHighlighter.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_highlighter_normal;
            this.tsbtnEditHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditHighlighter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditHighlighter.Name = "tsbtnEditHighlighter";
            this.tsbtnEditHighlighter.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditHighlighter.Text = "Brush";
            this.tsbtnEditHighlighter.Click += new System.EventHandler(this.tsbtnEditHighlighter_Click);
            // 
            // tsbtnEditText
            // 
            this.tsbtnEditText.AutoSize = false;
            this.tsbtnEditText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditText.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_text_normal;
            this.tsbtnEditText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditText.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditText.Name = "tsbtnEditText";
            this.tsbtnEditText.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditText.Text = "Text";
            this.tsbtnEditText.Click += new System.EventHandler(this.tsbtnEditText_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            this.toolStripSeparator2.Tag = "oper";
            // 
            // tsbtnEditUndo
            // 
            this.tsbtnEditUndo.AutoSize = false;
            this.tsbtnEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditUndo.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_undo_normal;
            this.tsbtnEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditUndo.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditUndo.Name = "tsbtnEditUndo";
            this.tsbtnEditUndo.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditUndo.Text = "Undo";
            this.tsbtnEditUndo.Click += new System.EventHandler(this.tsbtnEditUndo_Click);
            // 
            // tsbtnEditClear
            // 
            this.tsbtnEditClear.AutoSize = false;
            this.tsbtnEditClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditClear.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_erase_normal;
            this.tsbtnEditClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditClear.Name = "tsbtnEditClear";
            this.tsbtnEditClear.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditClear.Text = "Clear";
            this.tsbtnEditClear.Click += new System.EventHandler(this.tsbtnEditClear_Click);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.tsRecCtrlRight);
            this.pnlToolbar.Controls.Add(this.pnlVolume);
            this.pnlToolbar.Controls.Add(this.pnlPicbox);
            this.pnlToolbar.Controls.Add(this.tsRecCtrlLeft);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(5, 36);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(350, 36);
            this.pnlToolbar.TabIndex = 6;
            // 
            // tsRecCtrlRight
            // 
            this.tsRecCtrlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsRecCtrlRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRecCtrlRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbtnWebcams,
            this.tsbtnEdit});
            this.tsRecCtrlRight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRecCtrlRight.Location = new System.Drawing.Point(202, 0);
            this.tsRecCtrlRight.Name = "tsRecCtrlRight";
            this.tsRecCtrlRight.Padding = new System.Windows.Forms.Padding(2, 1, 1, 0);
            this.tsRecCtrlRight.Size = new System.Drawing.Size(148, 36);
            this.tsRecCtrlRight.TabIndex = 1;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // tsbtnWebcams
            // 
            this.tsbtnWebcams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWebcams.DropDownButtonWidth = 20;
            this.tsbtnWebcams.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_addcam;
            this.tsbtnWebcams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWebcams.Name = "tsbtnWebcams";
            this.tsbtnWebcams.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnWebcams.Size = new System.Drawing.Size(51, 32);
            this.tsbtnWebcams.Text = "Webcams";
            this.tsbtnWebcams.ButtonClick += new System.EventHandler(this.tsbtnWebcams_ButtonClick);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.AutoSize = false;
            this.tsbtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEdit.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_edit;
            this.tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEdit.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new System.Drawing.Size(40, 32);
            this.tsbtnEdit.Text = "Edit";
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            // 
            // pnlVolume
            // 
            this.pnlVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlVolume.Controls.Add(this.tkbVolume);
            this.pnlVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlVolume.Location = new System.Drawing.Point(119, 0);
            this.pnlVolume.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlVolume.Size = new System.Drawing.Size(83, 36);
            this.pnlVolume.TabIndex = 10;
            // 
            // tkbVolume
            // 
            this.tkbVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbVolume.Enabled = false;
            this.tkbVolume.LargeChange = 3;
            this.tkbVolume.Location = new System.Drawing.Point(0, 3);
            this.tkbVolume.Maximum = 100;
            this.tkbVolume.Name = "tkbVolume";
            this.tkbVolume.Size = new System.Drawing.Size(83, 30);
            this.tkbVolume.TabIndex = 11;
            this.tkbVolume.TabStop = false;
            this.tkbVolume.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tkbVolume.Value = 10;
            this.tkbVolume.Scroll += new System.EventHandler(this.tkbVolume_Scroll);
            // 
            // pnlPicbox
            // 
            this.pnlPicbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlPicbox.Controls.Add(this.picVuMeter);
            this.pnlPicbox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPicbox.Location = new System.Drawing.Point(91, 0);
            this.pnlPicbox.Name = "pnlPicbox";
            this.pnlPicbox.Padding = new System.Windows.Forms.Padding(6);
            this.pnlPicbox.Size = new System.Drawing.Size(28, 36);
            this.pnlPicbox.TabIndex = 9;
            // 
            // picVuMeter
            // 
            this.picVuMeter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.picVuMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picVuMeter.Location = new System.Drawing.Point(6, 6);
            this.picVuMeter.Name = "picVuMeter";
            this.picVuMeter.Size = new System.Drawing.Size(16, 24);
            this.picVuMeter.TabIndex = 8;
            this.picVuMeter.TabStop = false;
            // 
            // tsRecCtrlLeft
            // 
            this.tsRecCtrlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsRecCtrlLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRecCtrlLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPause,
            this.tsbtnStop,
            this.toolStripSeparator4});
            this.tsRecCtrlLeft.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRecCtrlLeft.Location = new System.Drawing.Point(0, 0);
            this.tsRecCtrlLeft.Name = "tsRecCtrlLeft";
            this.tsRecCtrlLeft.Size = new System.Drawing.Size(91, 36);
            this.tsRecCtrlLeft.TabIndex = 0;
            // 
            // tsbtnPause
            // 
            this.tsbtnPause.AutoSize = false;
            this.tsbtnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPause.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_pause;
            this.tsbtnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPause.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.tsbtnPause.Name = "tsbtnPause";
            this.tsbtnPause.Size = new System.Drawing.Size(40, 33);
            this.tsbtnPause.Text = "Pause";
            this.tsbtnPause.Click += new System.EventHandler(this.tsbtnPause_Click);
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.AutoSize = false;
            this.tsbtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnStop.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_btn_stop;
            this.tsbtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Size = new System.Drawing.Size(40, 33);
            this.tsbtnStop.Text = "Stop";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // VideoRecControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(360, 168);
            this.Controls.Add(this.pnlEditTri);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlToolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "VideoRecControlForm";
            this.Padding = new System.Windows.Forms.Padding(5, 36, 5, 10);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.pnlEditTri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditOperTri)).EndInit();
            this.pnlEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).EndInit();
            this.tsEditCfg.ResumeLayout(false);
            this.tsEditCfg.PerformLayout();
            this.tsEditOper.ResumeLayout(false);
            this.tsEditOper.PerformLayout();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.tsRecCtrlRight.ResumeLayout(false);
            this.tsRecCtrlRight.PerformLayout();
            this.pnlVolume.ResumeLayout(false);
            this.pnlVolume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbVolume)).EndInit();
            this.pnlPicbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).EndInit();
            this.tsRecCtrlLeft.ResumeLayout(false);
            this.tsRecCtrlLeft.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container that owns the tooltip; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only public control: callers get the VU meter picture box directly.
        /// </summary>
        public PictureBox AudioVuMeter { get { return picVuMeter; } }
        private ToolStrip tsRecCtrlRight;
        private System.Windows.Forms.ToolStripButton tsbtnPause;
        private System.Windows.Forms.ToolStripButton tsbtnStop;
        private ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Panel pnlToolbar;
        private ToolStrip tsEditOper;
        private System.Windows.Forms.ToolStripButton tsbtnEditRect;
        private System.Windows.Forms.ToolStripButton tsbtnEditEllipse;
        private System.Windows.Forms.ToolStripButton tsbtnEditLine;
        private System.Windows.Forms.ToolStripButton tsbtnEditArrow;
        private System.Windows.Forms.ToolStripButton tsbtnEditBrush;
        private System.Windows.Forms.ToolStripButton tsbtnEditHighlighter;
        private System.Windows.Forms.ToolStripButton tsbtnEditUndo;
        private System.Windows.Forms.ToolStripButton tsbtnEditClear;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStrip tsEditCfg;
        private System.Windows.Forms.ToolStripButton tsbtnEditCfgThin;
        private System.Windows.Forms.ToolStripButton tsbtnEditCfgMiddle;
        private System.Windows.Forms.ToolStripButton tsbtnEditCfgThick;
        /// <summary>
        /// Its SelectedColor changes are routed to either the line colour or the highlight colour
        /// by the handler in RegisterOperButtonCheckedEventHandlers.
        /// </summary>
        private ToolStripColorBox tsColorEditCfg;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStrip tsRecCtrlLeft;
        private System.Windows.Forms.PictureBox picVuMeter;
        private ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel pnlPicbox;
        /// <summary>
        /// The main part switches the camera on or off; the drop-down only chooses which device
        /// will be used.
        /// </summary>
        private ToolStripSplitButton tsbtnWebcams;
        private System.Windows.Forms.ToolStripButton tsbtnEditText;
        private System.Windows.Forms.PictureBox picEditCfgTri;
        private System.Windows.Forms.PictureBox picEditOperTri;
        private System.Windows.Forms.Panel pnlEditTri;
        private ToolStripLabel tslblA;
        /// <summary>
        /// Filled by LoadFontSizes and shown only in Text mode; its SelectedNum changes are written
        /// to EditConfig.FontSize.
        /// </summary>
        private ToolstripNumberComboBox tscboFontSize;
        private System.Windows.Forms.Panel pnlVolume;
        /// <summary>
        /// Range 0 to 100, matching the bounds SetAudioVolume accepts; it is hidden when there is
        /// no audio input.
        /// </summary>
        private VolumeTrackbar tkbVolume;
        private ToolTip toolTip;
        #endregion
    }
}
