using Zenvitor.CommUtilities.NativeMethod;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The main window: the screenshot modes, the recording panel, the tray icon, the help menu and
    /// the screen tools that the hotkeys reach. Created once and reused.
    /// </summary>
    public class AdvancedCaptureForm : AppMainForm
    {
        private static AdvancedCaptureForm instance;

        public static AdvancedCaptureForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new AdvancedCaptureForm();
                }
                return instance;
            }
        }

        /// <summary>
        /// Shows the main window with its screenshot and recording panels.
        /// </summary>
        public static void ShowForm(AppReqFormState state)
        {
            Instance.ShowScreenshotPanel(false);
            Instance.ActivateMe();
        }

        public CaptureParams LastCaptureParams { get; set; }

        private static readonly CaptureMode[] captureModes = { CaptureMode.AllInOne, CaptureMode.FullScreen, CaptureMode.Window,
            CaptureMode.ScrollWindow, CaptureMode.Menu, CaptureMode.FixedRectangle, CaptureMode.FreeHand, CaptureMode.Polygon,
            CaptureMode.SpecialShape, CaptureMode.Url, CaptureMode.Splice, CaptureMode.RepeateLast };
        private static readonly string[] captureModeKeys = { "ScreenshotModeAllInOne", "ScreenshotModeFullScreen", "ScreenshotModeWindow",
            "ScreenshotModeScrollWindow", "ScreenshotModeMenu", "ScreenshotModeFixedRegion", "ScreenshotModeFreeHand", "ScreenshotModePolygon",
            "ScreenshotModeSpecialShape", "ScreenshotModeUrl", "ScreenshotModeSplice", "ScreenshotModeRepeateLast" };

        private static readonly SpecialCaptureShape[] specialShapes = { SpecialCaptureShape.RoundedRect, SpecialCaptureShape.Ellipse,
            SpecialCaptureShape.Triangle, SpecialCaptureShape.Diamond };

        private CaptureMode captureMode = CaptureMode.AllInOne;
        private SpecialCaptureShape specialShape = SpecialCaptureShape.RoundedRect;
        private ToolStrip shapeBar;
        private Panel screenshotPanel;
        private PanelScreenshotMode modePanel;
        private ListBox modeList;
        private CaptureShiftButton captureShiftButton;
        private RecordViewControl recordView;
        private List<QuickLaunchItem> quickLaunchItems = new List<QuickLaunchItem>();
        private ContextMenuStrip trayMenu;
        private ContextMenuStrip moreMenu;

        private AdvancedCaptureForm()
        {
            Text = App.Name;
            StartPosition = FormStartPosition.CenterScreen;
            // The header links are laid out leftwards from the minimize button.
            MinimizeBox = true;
            CreateScreenshotPanel();
            recordView = new RecordViewControl { Visible = false };
            recordView.CaptureShiftClick = () => ShowScreenshotPanel(true);
            RecordViewControl.parent = this;
            Controls.Add(recordView);
            CreateTrayIcon();
            CreateMoreMenu();
            LayoutPanels();
        }

        /// <summary>
        /// The window is created before the language loads, so its texts are applied here, as
        /// MainFrameForm does.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LanguageProcessor.LanguageChanged += () => UpdateTexts();
            UpdateTexts();
        }

        /// <summary>
        /// The main window's capture settings: the chosen mode and shape; All-in-one shows its picture in the
        /// quick-edit overlay, the other modes in the image editor.
        /// </summary>
        public CaptureParams CreateCaptureParams()
        {
            return new CaptureParams(captureMode, captureMode == CaptureMode.AllInOne ? CaptureOutputType.QuickEdit : CaptureOutputType.ImageEditor) { SpecialShape = specialShape };
        }

        public void StartOrStopRecord()
        {
            if (RecordProcessor.IsRecording)
            {
                RecordProcessor.StopRecording();
            }
            else
            {
                recordView.DoRecord(RecordViewControl.QuickRecordType.NotCare);
            }
        }

        public void CrossHair()
        {
            CrossHairForm.ShowForm();
        }

        /// <summary>
        /// The picked colour goes to the clipboard as the picker showed it.
        /// </summary>
        public void PickColor()
        {
            Color color = Color.Empty;
            if (ColorPickerForm.ShowForm(ref color))
                Clipboard.SetDataObject(ColorValueProcessor.ColorToFormattedText(ColorValueProcessor.PreferredFormat, color, true));
        }

        public void WhiteBoard()
        {
            WhiteBoardForm.ShowForm();
        }

        /// <summary>
        /// Shows the current hotkeys in the screenshot panel and the tray tip.
        /// </summary>
        public void UpdateTips()
        {
            modePanel.HotkeyTips = CaptureProcessor.CurrentCaptureHotkeyStr;
            modePanel.Invalidate();
            if (MainNotifyIcon != null)
            {
                MainNotifyIcon.Text = App.Name;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AppConfig.SaveMainWindowHandle((int)Handle);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            bool needSetHotkey = false;
            RegisterHotkey(ref needSetHotkey, false);
            UpdateTips();
            if (needSetHotkey)
            {
                SettingForm.ShowForm(this);
            }
            CheckLicense();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the user hides to the tray or asks first, as the settings say.
            if (e.CloseReason == CloseReason.UserClosing && !Program.Exiting)
            {
                if (AppConfig.AppExitConfirm)
                {
                    using (CloseActionForm closeAction = new CloseActionForm())
                    {
                        if (closeAction.ShowDialog(this) != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                if (AppConfig.AppCloseToTray)
                {
                    e.Cancel = true;
                    AppHideToTray();
                    return;
                }
            }
            base.OnFormClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            MainNotifyIcon.Visible = false;
            base.OnClosed(e);
        }

        protected override void OnMoreButtonClicked(Point ptLocation)
        {
            moreMenu.Show(ptLocation);
        }

        protected override void OnSettingsButtonClicked(Point ptLocation)
        {
            SettingForm.ShowForm(this);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (recordView != null)
            {
                LayoutPanels();
            }
        }

        private void CreateScreenshotPanel()
        {
            screenshotPanel = new Panel { BackColor = Color.FromArgb(250, 250, 250) };
            modeList = new ListBox { BorderStyle = BorderStyle.None, Font = Fonts.Font12, IntegralHeight = false };
            modeList.SelectedIndexChanged += (s, e) =>
            {
                captureMode = captureModes[Math.Max(0, modeList.SelectedIndex)];
                modePanel.Title = modeList.Text;
                shapeBar.Visible = captureMode == CaptureMode.SpecialShape;
                modePanel.Invalidate();
            };
            modePanel = new PanelScreenshotMode { ShowStartButton = true, Image = ResMgr.Table.ShotMode, MouseLeaveBackgroundColor = Color.FromArgb(0x8A, 0xED, 0xFF), MouseOverBackgroundColor = Color.FromArgb(0x6C, 0xDD, 0xF5) };
            modePanel.OnStartButtonClicked += (s, e) => CaptureProcessor.ScreenCapture(this, CreateCaptureParams());
            shapeBar = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            Image[] shapeImages = { ResMgr.Table.RoundTactangle, ResMgr.Table.Ellipse, ResMgr.Table.Triangle, ResMgr.Table.Diamond };
            for (int i = 0; i < specialShapes.Length; i++)
            {
                SpecialCaptureShape shape = specialShapes[i];
                shapeBar.Items.Add(new ToolStripButton("", shapeImages[i], (s, e) =>
                {
                    specialShape = shape;
                    foreach (ToolStripButton button in shapeBar.Items)
                    {
                        button.Checked = button == s;
                    }
                }) { Checked = shape == specialShape });
            }
            modePanel.Controls.Add(shapeBar);
            captureShiftButton = new CaptureShiftButton { CaptureImage = ResMgr.Table.ShotMode, RecordImage = ResMgr.Table.VideoMode, IsCaptureState = true };
            captureShiftButton.Click += (s, e) => ShowScreenshotPanel(false);
            screenshotPanel.Controls.Add(modeList);
            screenshotPanel.Controls.Add(modePanel);
            screenshotPanel.Controls.Add(captureShiftButton);
            AddQuickLaunchItem(ResMgr.Table.ImageEditNormal, ResMgr.Table.ImageEditHover, () => ImageEditorForm.ShowForm());
            AddQuickLaunchItem(ResMgr.Table.WebScreenShotNormal, ResMgr.Table.WebScreenShotHover, () => CaptureProcessor.ScreenCapture(this, new CaptureParams(CaptureMode.Url, CaptureOutputType.ImageEditor)));
            AddQuickLaunchItem(ResMgr.Table.TaskSchedulerNormal, ResMgr.Table.TaskSchedulerHover, () =>
            {
                // Disposed once closed, so the tasks that go on running no longer update its list.
                using (ScheduleForm form = new ScheduleForm())
                {
                    form.ShowDialog(this);
                }
            });
            AddQuickLaunchItem(ResMgr.Table.Camera2, ResMgr.Table.Camera2Hover, () => WebcamCaptureForm.ShowForm(this));
            Controls.Add(screenshotPanel);
        }

        private void AddQuickLaunchItem(Image normal, Image hover, Action action)
        {
            QuickLaunchItem item = new QuickLaunchItem { IconNormal = normal, IconHover = hover };
            item.Click += (s, e) => action();
            quickLaunchItems.Add(item);
            screenshotPanel.Controls.Add(item);
        }

        private void LayoutPanels()
        {
            Rectangle client = new Rectangle(0, HeaderHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - HeaderHeight));
            screenshotPanel.Bounds = client;
            recordView.Bounds = client;
            int side = DpiProcessor.GetScaledValue(200, ScaleXY.X);
            int itemHeight = DpiProcessor.GetScaledValue(40, ScaleXY.Y);
            captureShiftButton.Bounds = new Rectangle(0, 0, side, itemHeight);
            modeList.Bounds = new Rectangle(0, itemHeight, side, client.Height - itemHeight * (quickLaunchItems.Count + 1));
            for (int i = 0; i < quickLaunchItems.Count; i++)
            {
                quickLaunchItems[i].Bounds = new Rectangle(0, client.Height - itemHeight * (quickLaunchItems.Count - i), side, itemHeight);
            }
            modePanel.Bounds = new Rectangle(side, 0, client.Width - side, client.Height);
        }

        private void ShowScreenshotPanel(bool show)
        {
            screenshotPanel.Visible = show;
            recordView.Visible = !show;
        }

        private void CreateTrayIcon()
        {
            trayMenu = new ContextMenuStrip { Renderer = new NotifyIconMenuRender() };
            trayMenu.Items.Add(new ToolStripMenuItem("", null, (s, e) => ActivateMe()));
            trayMenu.Items.Add(new ToolStripMenuItem("", null, (s, e) => CaptureProcessor.ScreenCapture()));
            trayMenu.Items.Add(new ToolStripMenuItem("", null, (s, e) => StartOrStopRecord()));
            trayMenu.Items.Add(new ToolStripSeparator());
            trayMenu.Items.Add(new ToolStripMenuItem("", null, (s, e) => { Program.Exiting = true; Close(); }));
            MainNotifyIcon = new NotifyIcon { Icon = ResMgr.Table.AppIcon, Text = App.Name, ContextMenuStrip = trayMenu, Visible = true };
            MainNotifyIcon.DoubleClick += (s, e) => ActivateMe();
        }

        private void CreateMoreMenu()
        {
            moreMenu = new ContextMenuStrip { Renderer = new AdvcapMainMenuRender() };
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuCrossHairNormal, (s, e) => CrossHair()));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuColorPickerNormal, (s, e) => PickColor()));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuColorPaletteNormal, (s, e) => ColorPaletteForm.ShowForm(this)));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuWhiteBoardNormal, (s, e) => WhiteBoard()));
            moreMenu.Items.Add(new ToolStripMenuItem("", null, (s, e) => new HistoryForm().ShowDialog(this)));
            moreMenu.Items.Add(new ToolStripSeparator());
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuOptionsNormal, (s, e) => SettingForm.ShowForm(this)));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuUserGuideNormal, (s, e) => FileManager.OpenWebUrl(Urls.UserGuide)));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuForumNormal, (s, e) => FileManager.OpenWebUrl(Urls.Forum)));
            moreMenu.Items.Add(new ToolStripMenuItem("", null, (s, e) => FeedbackProcessor.ShowFeedback(this)));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuBuyNormal, (s, e) => FileManager.OpenWebUrl(Urls.Purchase)));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuUpdateNormal, (s, e) => Updater.startCheck(false, this)));
            moreMenu.Items.Add(new ToolStripMenuItem("", ResMgr.Table.MenuAboutNormal, (s, e) => AboutForm.ShowForm(this)));
        }

        private void UpdateTexts()
        {
            int selected = Math.Max(0, modeList.SelectedIndex);
            modeList.Items.Clear();
            foreach (string key in captureModeKeys)
            {
                modeList.Items.Add(LangEx.Get(key));
            }
            modeList.SelectedIndex = selected;
            captureShiftButton.SetToolTip(LangEx.Get("RecordStartStop"));
            string[] quickLaunchKeys = { "AdvancedCaptureAdvancedEdit", "ScreenshotModeUrl", "MenuTaskScheduler", "RecordWebCamera" };
            for (int i = 0; i < quickLaunchItems.Count; i++)
            {
                quickLaunchItems[i].ItemText = LangEx.Get(quickLaunchKeys[i]);
            }
            string[] trayKeys = { "MenuShowMainWindow", "AdvancedCaptureCapture", "RecordStartStop", null, "ImageEditorRibbonExit" };
            string[] moreKeys = { "AdvancedCaptureCrossHair", "AdvancedCaptureColorPicker", "AdvancedCaptureColorPalette", "AdvancedCaptureWhiteBoard",
                "CaptureHistory", null, "AdvancedCaptureOptions", "MenuUserGuide", "commForum", "MenuFeedback", "CommPurchase", "commUpdates", "commAbout" };
            SetMenuTexts(trayMenu, trayKeys);
            SetMenuTexts(moreMenu, moreKeys);
            string[] shapeKeys = { "ImageEditorRibbonRoundedRectangle", "ImageEditorRibbonEllipse", "ImageEditorRibbonTriangle", "ImageEditorRibbonDiamond" };
            for (int i = 0; i < shapeKeys.Length; i++)
            {
                shapeBar.Items[i].Text = LangEx.Get(shapeKeys[i]);
            }
        }

        private static void SetMenuTexts(ContextMenuStrip menu, string[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i] != null)
                {
                    menu.Items[i].Text = LangEx.Get(keys[i]);
                }
            }
        }
    }
}
