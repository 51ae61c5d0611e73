/*
 * Keeps the program's settings in static properties over static fields, reading them from
 * config.ini in LoadConfig and writing them back in SaveConfig through one shared Ini object.
 * Every setting except AppExiting and AppType stores a new value only when it differs from the old
 * one, then raises the static PropertyChanged event with a null sender and the property's name, so
 * LoadConfig raises one event per value it changes. Static fields initialise top to bottom, which
 * is why the path fields come before the Ini reader and the default hotkey strings come before
 * their copies. A nested Fonts class builds shared fonts from the system caption font.
 */
using System;
using System.IO;
using Zenvitor.ScreenCapture.Processors;
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.ScreenCaptureImage;
using System.ComponentModel;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Holds every setting as a static property. One private Notifier instance holds the handlers
    /// of the static PropertyChanged event below. Each
    /// setter raises the event only when the new value differs from the old one. The sender is
    /// always null, so handlers must tell settings apart by PropertyName, which is the property's
    /// own name.
    /// </summary>
    class AppConfig
    {
        /// <summary>
        /// Static fields initialise in textual order, so this instance is made before every field
        /// below gets its initialiser.
        /// </summary>
        private static Notifier instance = new Notifier();

        /// <summary>
        /// Holds the delegate list behind AppConfig.PropertyChanged. Setters call the field
        /// directly as instance.PropertyChanged(...), which runs every registered handler in the
        /// order it was added, starting with the empty delegate.
        /// </summary>
        private class Notifier
        {
            /// <summary>
            /// The empty delegate keeps the handler list from ever being null. Every setter raises it without
            /// a null check, so removing this initialiser would make any setter throw
            /// NullReferenceException while no handler is registered. Unregistering every handler still
            /// leaves this empty delegate in place.
            /// </summary>
            public PropertyChangedEventHandler PropertyChanged = delegate { };
        }

        /// <summary>
        /// The settings' change event, as callers subscribe to it (AppConfig.PropertyChanged += ...).
        /// </summary>
        public static event PropertyChangedEventHandler PropertyChanged
        {
            // Every += on AppConfig.PropertyChanged goes through RegisterPropertyChangedHanler, so
            // subscribing null is ignored. Adding the same handler twice puts it in the list
            // twice, and it then runs twice for each change.
            add { RegisterPropertyChangedHanler(value); }
            // Every -= removes one occurrence of the handler, the one added most recently, so a
            // handler added twice needs two removals. Removing a handler that was never added
            // leaves the list unchanged.
            remove { UnregisterPropertyChangedHanler(value); }
        }

        /// <summary>
        /// Private, so no AppConfig object is made; every setting is static.
        /// </summary>
        private AppConfig()
        {
            AppExiting = false;
        }

        /// <summary>
        /// A plain auto-property with no change check and no PropertyChanged event. Neither
        /// LoadConfig nor SaveConfig touches it, so it begins each run as false and lives only in
        /// memory.
        /// </summary>
        public static bool AppExiting { get; set; }

        #region app config

        /// <summary>
        /// Kept under [Main] Language. String != compares by value, ordinally and case-sensitively,
        /// so assigning "english" over "English" counts as a change and raises the event, while
        /// assigning an equal string built elsewhere stays silent.
        /// </summary>
        public static string AppLanguage
        {
            get { return appLanguage; }
            set {
                // This check, repeated in each setter below, keeps equal assignments silent.
                // Without it, every LoadConfig call would raise an event for every setting, and a
                // handler that assigns the same value back to the property it is handling would
                // re-enter this setter without end.
                if (appLanguage != value)
                {
                    appLanguage = value;
                    // The field already holds the new value when the event fires, and handlers run
                    // synchronously inside this setter, so a handler that reads
                    // AppConfig.AppLanguage sees the new text. If a handler throws, the exception
                    // leaves the setter with the field already changed, and handlers later in the
                    // list are not called.
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("AppLanguage"));
                }
            }
        }
        /// <summary>
        /// Starts as Application.ProductVersion of the running build. LoadConfig passes the current
        /// value as the default for [Main] Version, so when Ini answers an absent key with that
        /// default, the strings are equal and no event is raised.
        /// </summary>
        public static string AppVersion {
            get { return appVersion; }
            set {
                if (appVersion != value)
                {
                    appVersion = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("AppVersion"));
                }
            }
        }
        /// <summary>
        /// Kept under [Main] LaunchedTimes, and nothing in this class increments it. A caller
        /// writing AppLaunchedTimes++ goes through the getter and then this setter, so counting
        /// from 4 to 5 raises exactly one event.
        /// </summary>
        public static int AppLaunchedTimes
        {
            get { return appLaunchedTimes; }
            set {
                if (appLaunchedTimes != value)
                {
                    appLaunchedTimes = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("AppLaunchedTimes"));
                }
            }
        }
        /// <summary>
        /// Kept under [Main] ExitConfirm and true by default, both in the field and in LoadConfig.
        /// For bool settings the change check means only a flip raises the event: assigning true
        /// while it is already true does nothing.
        /// </summary>
        public static bool AppExitConfirm
        {
            get { return appExitConfirm; }
            set {
                if (appExitConfirm != value)
                {
                    appExitConfirm = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("AppExitConfirm"));
                }
            }
        }
        /// <summary>
        /// Kept under [Main] CloseToTray. The setter looks at no other setting, so this value and
        /// AppExitConfirm can be stored in any combination.
        /// </summary>
        public static bool AppCloseToTray
        {
            get { return appCloseToTray; }
            set {
                if (appCloseToTray != value)
                {
                    appCloseToTray = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("AppCloseToTray"));
                }
            }
        }
        /// <summary>
        /// LoadConfig fills this as its last step from AutoRunProcessor.IsAutoRun() rather than
        /// from config.ini, and SaveConfig writes no key for it. Assigning it here changes the
        /// field and raises the event, but does not itself call AutoRunProcessor.
        /// </summary>
        public static bool AppAutoRunWhenWindowsStart
        {
            get { return appAutoRunWhenWindowsStart; }
            set {
                if (appAutoRunWhenWindowsStart != value)
                {
                    appAutoRunWhenWindowsStart = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("AppAutoRunWhenWindowsStart"));
                }
            }
        }
        /// <summary>
        /// Read-only outside this class. The private setter has no change check and raises no
        /// event. Only LoadConfig assigns it, from [Main] Type, and SaveConfig writes no key for
        /// it, so the file's value is only ever read.
        /// </summary>
        public static string AppType
        {
            get { return appType; }
            private set {
                appType = value;
            }
        }
        #endregion

        #region hotkey config
        /// <summary>
        /// Kept under [HotKey] Enabled. Turning it off changes only this flag: the hotkey strings
        /// below keep their values, and SaveConfig still writes them.
        /// </summary>
        public static bool HotkeyEnabled
        {
            get { return hotkeyEnabled; }
            set {
                if (hotkeyEnabled != value)
                {
                    hotkeyEnabled = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyEnabled"));
                }
            }
        }
        /// <summary>
        /// Hotkeys are held as text such as "Ctrl+Q" or "PrintScreen". This class never parses or
        /// checks them, so any string is stored and announced the same way. The value is saved
        /// under [HotKey] QuickSc1, a key that differs from the property name, so searching
        /// config.ini for the property name will not find it.
        /// </summary>
        public static string HotkeyQuickScreenshot1
        {
            get { return hotkeyQuickScreenshot1; }
            set {
                if (hotkeyQuickScreenshot1 != value)
                {
                    hotkeyQuickScreenshot1 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyQuickScreenshot1"));
                }
            }
        }
        /// <summary>
        /// Saved under [HotKey] QuickSc2. Its default comes from DefaulthotkeyQuickScreenshot2 in
        /// both the field initialiser and LoadConfig, so changing that one constant changes both
        /// places.
        /// </summary>
        public static string HotkeyQuickScreenshot2
        {
            get { return hotkeyQuickScreenshot2; }
            set {
                if (hotkeyQuickScreenshot2 != value)
                {
                    hotkeyQuickScreenshot2 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyQuickScreenshot2"));
                }
            }
        }
        /// <summary>
        /// RecStart, RecStop, RecPauseResume, RecToolbarShowHide and RecStartStop each take their
        /// default from a Defaulthotkey constant, used both by the field initialiser and by
        /// LoadConfig. Each is saved under [HotKey] with the part of its name after Hotkey.
        /// </summary>
        public static string HotkeyRecStart
        {
            get { return hotkeyRecStart; }
            set
            {
                if (hotkeyRecStart != value)
                {
                    hotkeyRecStart = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyRecStart"));
                }
            }
        }
        public static string HotkeyRecStop
        {
            get { return hotkeyRecStop; }
            set
            {
                if (hotkeyRecStop != value)
                {
                    hotkeyRecStop = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyRecStop"));
                }
            }
        }
        public static string HotkeyRecPauseResume
        {
            get { return hotkeyRecPauseResume; }
            set
            {
                if (hotkeyRecPauseResume != value)
                {
                    hotkeyRecPauseResume = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyRecPauseResume"));
                }
            }
        }
        public static string HotkeyRecToolbarShowHide
        {
            get { return hotkeyRecToolbarShowHide; }
            set
            {
                if (hotkeyRecToolbarShowHide != value)
                {
                    hotkeyRecToolbarShowHide = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyRecToolbarShowHide"));
                }
            }
        }
        /// <summary>
        /// CrossHair, ColorPicker, ColorPalette and WhiteBoard are the four hotkeys whose initial
        /// value, in the field and in LoadConfig, is the text "None" instead of a key combination.
        /// </summary>
        public static string HotkeyCrossHair
        {
            get { return hotkeyCrossHair; }
            set
            {
                if (hotkeyCrossHair != value)
                {
                    hotkeyCrossHair = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyCrossHair"));
                }
            }
        }
        public static string HotkeyColorPicker
        {
            get { return hotkeyColorPicker; }
            set
            {
                if (hotkeyColorPicker != value)
                {
                    hotkeyColorPicker = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyColorPicker"));
                }
            }
        }
        public static string HotkeyColorPalette
        {
            get { return hotkeyColorPalette; }
            set
            {
                if (hotkeyColorPalette != value)
                {
                    hotkeyColorPalette = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyColorPalette"));
                }
            }
        }
        public static string HotkeyWhiteBoard
        {
            get { return hotkeyWhiteBoard; }
            set
            {
                if (hotkeyWhiteBoard != value)
                {
                    hotkeyWhiteBoard = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyWhiteBoard"));
                }
            }
        }
        /// <summary>
        /// Defaults to "F7" through DefaulthotkeyRecStartStop. No setter compares one hotkey with
        /// another, so two actions can hold the same combination and both are stored.
        /// </summary>
        public static string HotkeyRecStartStop
        {
            get { return hotkeyRecStartStop; }
            set
            {
                if (hotkeyRecStartStop != value)
                {
                    hotkeyRecStartStop = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("HotkeyRecStartStop"));
                }
            }
        }
        #endregion

        #region capture config
        /// <summary>
        /// Kept under [Capture] ShowTips. CaptureMaxShowTipsTime is a separate setting that this
        /// setter neither reads nor changes.
        /// </summary>
        public static bool CaptureShowTips
        {
            get { return captureShowTips; }
            set
            {
                if (captureShowTips != value)
                {
                    captureShowTips = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureShowTips"));
                }
            }
        }
        public static bool CaptureIncludeCursor
        {
            get { return captureIncludeCursor; }
            set
            {
                if (captureIncludeCursor != value)
                {
                    captureIncludeCursor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureIncludeCursor"));
                }
            }
        }
        /// <summary>
        /// Held in seconds, per the comment on its field, and starts at 1. LoadConfig reads it from
        /// [Capture] MaxShowTipsTime with the same 1 as its default.
        /// </summary>
        public static int CaptureMaxShowTipsTime
        {
            get { return captureMaxShowTipsTime; }
            set
            {
                if (captureMaxShowTipsTime != value)
                {
                    captureMaxShowTipsTime = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureMaxShowTipsTime"));
                }
            }
        }
        /// <summary>
        /// The key is HideWhileCapturing with a capital C, while the property ends in
        /// Whilecapturing. The event's PropertyName follows the property, not the key.
        /// </summary>
        public static bool CaptureHideWhilecapturing
        {
            get { return captureHideWhilecapturing; }
            set
            {
                if (captureHideWhilecapturing != value)
                {
                    captureHideWhilecapturing = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureHideWhilecapturing"));
                }
            }
        }
        public static bool CaptureEnableDelay
        {
            get { return captureEnableDelay; }
            set
            {
                if (captureEnableDelay != value)
                {
                    captureEnableDelay = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureEnableDelay"));
                }
            }
        }
        /// <summary>
        /// Separate from CaptureEnableDelay: changing the time while the flag is false still stores
        /// it and raises "CaptureDelayTime". Setting the flag and then the time, say true and then
        /// 3, gives two events, and a handler of the first still sees the old time.
        /// </summary>
        public static int CaptureDelayTime
        {
            get { return captureDelayTime; }
            set
            {
                if (captureDelayTime != value)
                {
                    captureDelayTime = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureDelayTime"));
                }
            }
        }
        public static bool CaptureConfirmBeforeUpload
        {
            get { return captureConfirmBeforeUpload; }
            set
            {
                if (captureConfirmBeforeUpload != value)
                {
                    captureConfirmBeforeUpload = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureConfirmBeforeUpload"));
                }
            }
        }
        /// <summary>
        /// Saved and loaded under [Capture] HotkeyCopyTips, not under a key named after the
        /// property.
        /// </summary>
        public static bool CaptureShowCopyTips
        {
            get { return captureShowCopyTips; }
            set
            {
                if (captureShowCopyTips != value)
                {
                    captureShowCopyTips = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureShowCopyTips"));
                }
            }
        }
        /// <summary>
        /// Width and height are separate properties with separate events. Changing a fixed size
        /// from 320×240 to 640×480 takes two assignments, so a handler of the width event sees 640
        /// with the old height of 240.
        /// </summary>
        public static int CaptureFixedRectWidth
        {
            get { return captureFixedRectWidth; }
            set
            {
                if (captureFixedRectWidth != value)
                {
                    captureFixedRectWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureFixedRectWidth"));
                }
            }
        }
        public static int CaptureFixedRectHeight
        {
            get { return captureFixedRectHeight; }
            set
            {
                if (captureFixedRectHeight != value)
                {
                    captureFixedRectHeight = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureFixedRectHeight"));
                }
            }
        }
        public static bool CaptureKeepHistory
        {
            get { return captureKeepHistory; }
            set
            {
                if (captureKeepHistory != value)
                {
                    captureKeepHistory = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureKeepHistory"));
                }
            }
        }
        /// <summary>
        /// Starts at 20 and is kept under [Capture] HistoryCount. It is independent of
        /// CaptureKeepHistory, and the setter accepts any int, including 0 and negative values.
        /// </summary>
        public static int CaptureHistoryCount
        {
            get { return captureHistoryCount; }
            set
            {
                if (captureHistoryCount != value)
                {
                    captureHistoryCount = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("CaptureHistoryCount"));
                }
            }
        }
        #endregion

        #region edit config
        /// <summary>
        /// The thin, middle and thick widths start at 2, 5 and 8 and are read from [Edit]. Each
        /// setter checks only its own value, so nothing here keeps thin below middle below thick.
        /// </summary>
        public static int EditThinLineWidth
        {
            get { return editThinLineWidth; }
            set
            {
                if (editThinLineWidth != value)
                {
                    editThinLineWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditThinLineWidth"));
                }
            }
        }
        public static int EditMiddleLineWidth
        {
            get { return editMiddleLineWidth; }
            set
            {
                if (editMiddleLineWidth != value)
                {
                    editMiddleLineWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditMiddleLineWidth"));
                }
            }
        }
        public static int EditThickLineWidth
        {
            get { return editThickLineWidth; }
            set
            {
                if (editThickLineWidth != value)
                {
                    editThickLineWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditThickLineWidth"));
                }
            }
        }
        /// <summary>
        /// The property name reads Hightlight, while the key LoadConfig reads is
        /// HighlightBrushWidth. The event's PropertyName keeps the property's spelling, so handlers
        /// must compare against "EditHightlightBrushWidth".
        /// </summary>
        public static int EditHightlightBrushWidth
        {
            get { return editHightlightBrushWidth; }
            set
            {
                if (editHightlightBrushWidth != value)
                {
                    editHightlightBrushWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditHightlightBrushWidth"));
                }
            }
        }
        /// <summary>
        /// Held as text, "HTML" by default, under [Edit] ColorTextFormat. The comparison is
        /// case-sensitive, so "html" over "HTML" counts as a change.
        /// </summary>
        public static string EditColorTextFormat
        {
            get { return editColorTextFormat; }
            set
            {
                if (editColorTextFormat != value)
                {
                    editColorTextFormat = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditColorTextFormat"));
                }
            }
        }
        public static bool EditSmoothBlur
        {
            get { return editSmoothBlur; }
            set
            {
                if (editSmoothBlur != value)
                {
                    editSmoothBlur = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditSmoothBlur"));
                }
            }
        }
        /// <summary>
        /// Color's != compares the ARGB value together with whether the color is a named one. So
        /// Color.Red and Color.FromArgb(255, 0, 0) count as different, and assigning one over the
        /// other raises the event even though both draw the same red.
        /// </summary>
        public static Color EditSelectedColor
        {
            get { return editSelectedColor; }
            set
            {
                if (editSelectedColor != value)
                {
                    editSelectedColor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditSelectedColor"));
                }
            }
        }
        #endregion

        #region output config

        /// <summary>
        /// Kept under [Output] LastSaveDir. Any string is stored as given; this class never checks
        /// that the folder exists and never creates it.
        /// </summary>
        public static string OutputLastSaveDir
        {
            get { return outputLastSaveDir; }
            set
            {
                if (outputLastSaveDir != value)
                {
                    outputLastSaveDir = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputLastSaveDir"));
                }
            }
        }
        /// <summary>
        /// Starts as an empty string until LoadConfig runs, which passes "png" as the default for
        /// [Output] LastSaveFormat. Code that reads it before the load gets the empty string.
        /// </summary>
        public static string OutputLastSaveFormat
        {
            get { return outputLastSaveFormat; }
            set
            {
                if (outputLastSaveFormat != value)
                {
                    outputLastSaveFormat = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputLastSaveFormat"));
                }
            }
        }
        /// <summary>
        /// Starts at 100 and is kept under [Output] JpegQuality. The setter takes any int, so a
        /// value outside whatever range the encoder expects is stored without complaint.
        /// </summary>
        public static int OutputJpegQuality
        {
            get { return outputJpegQuality; }
            set
            {
                if (outputJpegQuality != value)
                {
                    outputJpegQuality = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputJpegQuality"));
                }
            }
        }

        /// <summary>
        /// The three OutputPrint settings live in the [Output] section, apart from the [Print]
        /// section that holds PrintFitPaper, PrintKeepRatio and the rest.
        /// </summary>
        public static bool OutputPrintAllowEnlarge
        {
            get { return outputPrintAllowEnlarge; }
            set
            {
                if (outputPrintAllowEnlarge != value)
                {
                    outputPrintAllowEnlarge = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputPrintAllowEnlarge"));
                }
            }
        }
        public static bool OutputPrintAllowShrink
        {
            get { return outputPrintAllowShrink; }
            set
            {
                if (outputPrintAllowShrink != value)
                {
                    outputPrintAllowShrink = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputPrintAllowShrink"));
                }
            }
        }
        public static bool OutputPrintCenterOnPaper
        {
            get { return outputPrintCenterOnPaper; }
            set
            {
                if (outputPrintCenterOnPaper != value)
                {
                    outputPrintCenterOnPaper = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputPrintCenterOnPaper"));
                }
            }
        }

        public static bool OutputNotifyCaptureSaved
        {
            get { return outputNotifyCaptureSaved; }
            set
            {
                if (outputNotifyCaptureSaved != value)
                {
                    outputNotifyCaptureSaved = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputNotifyCaptureSaved"));
                }
            }
        }
        /// <summary>
        /// Only a flag: OutputAutoSaveDir and OutputAutoSaveFormat keep their own values whether it
        /// is on or off.
        /// </summary>
        public static bool OutputAutoSave
        {
            get { return outputAutoSave; }
            set
            {
                if (outputAutoSave != value)
                {
                    outputAutoSave = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputAutoSave"));
                }
            }
        }
        /// <summary>
        /// Starts empty. LoadConfig replaces an empty loaded value with
        /// FileDirectoryProcessor.DefaultOutputDirectory, so after a load it is empty only if that
        /// default is empty.
        /// </summary>
        public static string OutputAutoSaveDir
        {
            get { return outputAutoSaveDir; }
            set
            {
                if (outputAutoSaveDir != value)
                {
                    outputAutoSaveDir = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputAutoSaveDir"));
                }
            }
        }
        /// <summary>
        /// The only setting typed as an enum. It is written to config.ini as the enum's name and
        /// read back through OutputSettings.GetFormatFromName; its field starts at
        /// OutputFormat.jpg.
        /// </summary>
        public static OutputFormat OutputAutoSaveFormat
        {
            get { return outputAutoSaveFormat; }
            set
            {
                if (outputAutoSaveFormat != value)
                {
                    outputAutoSaveFormat = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputAutoSaveFormat"));
                }
            }
        }
        public static bool OutputDoubleClickAutoSave
        {
            get { return outputDoubleClickAutoSave; }
            set
            {
                if (outputDoubleClickAutoSave != value)
                {
                    outputDoubleClickAutoSave = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputDoubleClickAutoSave"));
                }
            }
        }
        /// <summary>
        /// OutputDoubleClickAutoSave and OutputPressEnterAutoSave start false and true, and each is
        /// stored independently of OutputAutoSave.
        /// </summary>
        public static bool OutputPressEnterAutoSave
        {
            get { return outputPressEnterAutoSave; }
            set
            {
                if (outputPressEnterAutoSave != value)
                {
                    outputPressEnterAutoSave = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputPressEnterAutoSave"));
                }
            }
        }
        /// <summary>
        /// Starts empty and stays empty after LoadConfig when the loaded text is empty. Unlike
        /// OutputAutoSaveDir, no default folder is substituted.
        /// </summary>
        public static string OutputTempDir
        {
            get { return outputTempDir; }
            set
            {
                if (outputTempDir != value)
                {
                    outputTempDir = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("OutputTempDir"));
                }
            }
        }
        #endregion

        #region print config
        public static int PrintAlignment
        {
            get { return printAlignment; }
            set
            {
                if (printAlignment != value)
                {
                    printAlignment = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("PrintAlignment"));
                }
            }
        }
        /// <summary>
        /// Kept under [Print] DPI, starting at 0 in both the field and LoadConfig.
        /// </summary>
        public static int PrintDPI
        {
            get { return printDPI; }
            set
            {
                if (printDPI != value)
                {
                    printDPI = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("PrintDPI"));
                }
            }
        }
        /// <summary>
        /// PrintFitPaper and PrintKeepRatio start false and true. Each setter checks only its own
        /// flag, so any pairing can be stored.
        /// </summary>
        public static bool PrintFitPaper
        {
            get { return printFitPaper; }
            set
            {
                if (printFitPaper != value)
                {
                    printFitPaper = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("PrintFitPaper"));
                }
            }
        }
        public static bool PrintKeepRatio
        {
            get { return printKeepRatio; }
            set
            {
                if (printKeepRatio != value)
                {
                    printKeepRatio = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("PrintKeepRatio"));
                }
            }
        }
        public static bool PrintLandscape
        {
            get { return printLandscape; }
            set
            {
                if (printLandscape != value)
                {
                    printLandscape = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("PrintLandscape"));
                }
            }
        }
        /// <summary>
        /// Margins are held as one string, empty by default, and saved as given; this class does
        /// not parse it.
        /// </summary>
        public static string PrintMargins
        {
            get { return printMargins; }
            set
            {
                if (printMargins != value)
                {
                    printMargins = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("PrintMargins"));
                }
            }
        }
        #endregion

        #region editor config
        /// <summary>
        /// The editor's canvas size in pixels, per the field comments, starting at 600×400. As with
        /// the fixed capture rectangle, width and height raise separate events.
        /// </summary>
        public static int EditorLastCanvasWidth
        {
            get { return editorLastCanvasWidth; }
            set
            {
                if (editorLastCanvasWidth != value)
                {
                    editorLastCanvasWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorLastCanvasWidth"));
                }
            }
        }
        public static int EditorLastCanvasHeight
        {
            get { return editorLastCanvasHeight; }
            set
            {
                if (editorLastCanvasHeight != value)
                {
                    editorLastCanvasHeight = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorLastCanvasHeight"));
                }
            }
        }
        /// <summary>
        /// The ten custom color slots are ten separate properties. Each is white by default, each
        /// is saved under [Editor] CustomColor1 to CustomColor10, and each raises an event with its
        /// own numbered name; there is no indexer over them.
        /// </summary>
        public static Color EditorCustomColor1
        {
            get { return editorCustomColor1; }
            set
            {
                if (editorCustomColor1 != value)
                {
                    editorCustomColor1 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor1"));
                }
            }
        }
        public static Color EditorCustomColor2
        {
            get { return editorCustomColor2; }
            set
            {
                if (editorCustomColor2 != value)
                {
                    editorCustomColor2 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor2"));
                }
            }
        }
        public static Color EditorCustomColor3
        {
            get { return editorCustomColor3; }
            set
            {
                if (editorCustomColor3 != value)
                {
                    editorCustomColor3 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor3"));
                }
            }
        }
        public static Color EditorCustomColor4
        {
            get { return editorCustomColor4; }
            set
            {
                if (editorCustomColor4 != value)
                {
                    editorCustomColor4 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor4"));
                }
            }
        }
        public static Color EditorCustomColor5
        {
            get { return editorCustomColor5; }
            set
            {
                if (editorCustomColor5 != value)
                {
                    editorCustomColor5 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor5"));
                }
            }
        }
        public static Color EditorCustomColor6
        {
            get { return editorCustomColor6; }
            set
            {
                if (editorCustomColor6 != value)
                {
                    editorCustomColor6 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor6"));
                }
            }
        }
        public static Color EditorCustomColor7
        {
            get { return editorCustomColor7; }
            set
            {
                if (editorCustomColor7 != value)
                {
                    editorCustomColor7 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor7"));
                }
            }
        }
        public static Color EditorCustomColor8
        {
            get { return editorCustomColor8; }
            set
            {
                if (editorCustomColor8 != value)
                {
                    editorCustomColor8 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor8"));
                }
            }
        }
        public static Color EditorCustomColor9
        {
            get { return editorCustomColor9; }
            set
            {
                if (editorCustomColor9 != value)
                {
                    editorCustomColor9 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor9"));
                }
            }
        }
        public static Color EditorCustomColor10
        {
            get { return editorCustomColor10; }
            set
            {
                if (editorCustomColor10 != value)
                {
                    editorCustomColor10 = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorCustomColor10"));
                }
            }
        }
        public static bool EditorShowCloseWarning
        {
            get { return editorShowCloseWarning; }
            set
            {
                if (editorShowCloseWarning != value)
                {
                    editorShowCloseWarning = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorShowCloseWarning"));
                }
            }
        }
        /// <summary>
        /// Starts at 10. LoadConfig applies a stored value only when it is greater than 2, but this
        /// setter itself accepts any int, so a direct assignment can go below that limit.
        /// </summary>
        public static int EditorMaxLineWidth
        {
            get { return editorMaxLineWidth; }
            set
            {
                if (editorMaxLineWidth != value)
                {
                    editorMaxLineWidth = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("EditorMaxLineWidth"));
                }
            }
        }
        #endregion

        #region record config
        /// <summary>
        /// The recording settings below are all kept in the [Recording] section under keys equal to
        /// their names without the Rec prefix, such as ShowHotkeyReminder.
        /// </summary>
        public static bool RecShowHotkeyReminder
        {
            get { return recShowHotkeyReminder; }
            set {
                if (recShowHotkeyReminder != value)
                {
                    recShowHotkeyReminder = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecShowHotkeyReminder"));
                }
            }
        }
        public static bool RecShowCountdown
        {
            get { return recShowCountdown; }
            set {
                if (recShowCountdown != value)
                {
                    recShowCountdown = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecShowCountdown"));
                }
            }
        }
        public static bool RecBeepOnStartStop
        {
            get { return recBeepOnStartStop; }
            set
            {
                if (recBeepOnStartStop != value)
                {
                    recBeepOnStartStop = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecBeepOnStartStop"));
                }
            }
        }
        public static bool RecShowBoundary
        {
            get { return recShowBoundary; }
            set
            {
                if (recShowBoundary != value)
                {
                    recShowBoundary = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecShowBoundary"));
                }
            }
        }
        public static bool RecShowRecordingToolbar
        {
            get { return recShowRecordingToolbar; }
            set
            {
                if (recShowRecordingToolbar != value)
                {
                    recShowRecordingToolbar = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecShowRecordingToolbar"));
                }
            }
        }
        public static bool RecIncludeMouse
        {
            get { return recIncludeMouse; }
            set {
                if (recIncludeMouse != value)
                {
                    recIncludeMouse = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecIncludeMouse"));
                }
            }
        }

        public static bool RecAnimateButtonEnabled
        {
            get { return recAnimateButtonEnabled; }
            set
            {
                if (recAnimateButtonEnabled != value)
                {
                    recAnimateButtonEnabled = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAnimateButtonEnabled"));
                }
            }
        }
        /// <summary>
        /// The left and right animation colors start red and blue and are independent of each
        /// other. RecAnimateCustomColor further down is a third, separate color that starts white.
        /// </summary>
        public static Color RecAnimateLeftColor
        {
            get { return recAnimateLeftColor; }
            set
            {
                if (recAnimateLeftColor != value)
                {
                    recAnimateLeftColor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAnimateLeftColor"));
                }
            }
        }
        public static Color RecAnimateRightColor
        {
            get { return recAnimateRightColor; }
            set
            {
                if (recAnimateRightColor != value)
                {
                    recAnimateRightColor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAnimateRightColor"));
                }
            }
        }
        public static bool RecAnimateClickEnabled
        {
            get { return recAnimateClickEnabled; }
            set
            {
                if (recAnimateClickEnabled != value)
                {
                    recAnimateClickEnabled = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAnimateClickEnabled"));
                }
            }
        }
        /// <summary>
        /// Starts at 800 and is kept under AnimateDuration. The setter stores any int, including 0
        /// or negative values.
        /// </summary>
        public static int RecAnimateDuration
        {
            get { return recAnimateDuration; }
            set
            {
                if (recAnimateDuration != value)
                {
                    recAnimateDuration = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAnimateDuration"));
                }
            }
        }
        public static bool RecHotspotEnabled
        {
            get { return recHotspotEnabled; }
            set
            {
                if (recHotspotEnabled != value)
                {
                    recHotspotEnabled = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHotspotEnabled"));
                }
            }
        }
        /// <summary>
        /// Starts yellow. RecHotspotCustomColor further down is a separate property, so changing
        /// one never changes the other.
        /// </summary>
        public static Color RecHotspotColor
        {
            get { return recHotspotColor; }
            set
            {
                if (recHotspotColor != value)
                {
                    recHotspotColor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHotspotColor"));
                }
            }
        }
        /// <summary>
        /// The field starts at 20, but LoadConfig's default for HotspotSize is not a literal: it is
        /// computed at load time by DpiProcessor.GetScaledValue from 30.
        /// </summary>
        public static int RecHotspotSize
        {
            get { return recHotspotSize; }
            set
            {
                if (recHotspotSize != value)
                {
                    recHotspotSize = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHotspotSize"));
                }
            }
        }
        /// <summary>
        /// These three flags only record a choice; their setters change no system state themselves.
        /// </summary>
        public static bool RecDisableScreenSaver
        {
            get { return recDisableScreenSaver; }
            set
            {
                if (recDisableScreenSaver != value)
                {
                    recDisableScreenSaver = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecDisableScreenSaver"));
                }
            }
        }
        public static bool RecHideDesktopIcons
        {
            get { return recHideDesktopIcons; }
            set
            {
                if (recHideDesktopIcons != value)
                {
                    recHideDesktopIcons = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHideDesktopIcons"));
                }
            }
        }
        public static bool RecHideSystemTaskbar
        {
            get { return recHideSystemTaskbar; }
            set
            {
                if (recHideSystemTaskbar != value)
                {
                    recHideSystemTaskbar = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHideSystemTaskbar"));
                }
            }
        }
        /// <summary>
        /// The codec choice is held as text, empty by default, and stored under whatever name it is
        /// given without being checked.
        /// </summary>
        public static string RecVideoCodec
        {
            get { return recVideoCodec; }
            set
            {
                if (recVideoCodec != value)
                {
                    recVideoCodec = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecVideoCodec"));
                }
            }
        }
        public static int RecVideoBitrate
        {
            get { return recVideoBitrate; }
            set
            {
                if (recVideoBitrate != value)
                {
                    recVideoBitrate = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecVideoBitrate"));
                }
            }
        }
        /// <summary>
        /// The only float setting. Float != compares exact values, so 24 and 24.5 differ and raise
        /// an event. A NaN is never equal to itself, so assigning NaN raises the event every time,
        /// even over a stored NaN.
        /// </summary>
        public static float RecVideoFrameRate
        {
            get { return recVideoFrameRate; }
            set
            {
                if (recVideoFrameRate != value)
                {
                    recVideoFrameRate = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecVideoFrameRate"));
                }
            }
        }
        /// <summary>
        /// "WMV" by default. The comparison is case-sensitive, so "wmv" over "WMV" counts as a
        /// change and is saved as typed.
        /// </summary>
        public static string RecVideoFileFormat
        {
            get { return recVideoFileFormat; }
            set
            {
                if (recVideoFileFormat != value)
                {
                    recVideoFileFormat = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecVideoFileFormat"));
                }
            }
        }
        public static bool RecCompatibleMode
        {
            get { return recCompatibleMode; }
            set
            {
                if (recCompatibleMode != value)
                {
                    recCompatibleMode = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecCompatibleMode"));
                }
            }
        }
        /// <summary>
        /// "Standard" by default, held as text and stored as given; case matters in the comparison.
        /// </summary>
        public static string RecAudioQuality
        {
            get { return recAudioQuality; }
            set
            {
                if (recAudioQuality != value)
                {
                    recAudioQuality = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAudioQuality"));
                }
            }
        }
        /// <summary>
        /// Besides storing the text, a change parses it into RecordEnv.UsingAudioInput with
        /// Enum.TryParse. This overload is case-sensitive: an exactly matching member name gives
        /// that member, a numeric string parses to that number even if no member has it, and
        /// anything else gives enumAudioInput.None. All of this happens only inside the change
        /// check, so assigning the value the field already holds leaves RecordEnv untouched.
        /// </summary>
        public static string RecAudioInput
        {
            get { return recAudioInput; }
            set
            {
                if (recAudioInput != value)
                {
                    recAudioInput = value;
                    // The recorder and the record menus read the choice from RecordEnv.
                    Zenvitor.Utils.Record.RecordEnv.UsingAudioInput = Enum.TryParse(value, out Zenvitor.Utils.Record.enumAudioInput input) ? input : Zenvitor.Utils.Record.enumAudioInput.None;
                    // RecordEnv is updated before this event fires, so a handler reacting to
                    // "RecAudioInput" already finds the parsed choice there.
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAudioInput"));
                }
            }
        }
        public static bool RecEnableMoveRegion
        {
            get { return recEnableMoveRegion; }
            set
            {
                if (recEnableMoveRegion != value)
                {
                    recEnableMoveRegion = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecEnableMoveRegion"));
                }
            }
        }
        /// <summary>
        /// CaptureBlt, ForceHDC, HardCode and DXGI are four independent bool settings, with only
        /// DXGI starting true. Each setter checks only its own value, so any combination can be
        /// stored.
        /// </summary>
        public static bool RecCaptureBlt
        {
            get { return recCaptureBlt; }
            set
            {
                if (recCaptureBlt != value)
                {
                    recCaptureBlt = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecCaptureBlt"));
                }
            }
        }
        public static bool RecForceHDC
        {
            get { return recForceHDC; }
            set
            {
                if (recForceHDC != value)
                {
                    recForceHDC = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecForceHDC"));
                }
            }
        }
        public static bool RecHardCode
        {
            get { return recHardCode; }
            set
            {
                if (recHardCode != value)
                {
                    recHardCode = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHardCode"));
                }
            }
        }
        public static bool RecDXGI
        {
            get { return recDXGI; }
            set
            {
                if (recDXGI != value)
                {
                    recDXGI = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecDXGI"));
                }
            }
        }
        /// <summary>
        /// Held as text, "Balance" by default, and stored as given under Priority.
        /// </summary>
        public static string RecPriority
        {
            get { return recPriority; }
            set
            {
                if (recPriority != value)
                {
                    recPriority = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecPriority"));
                }
            }
        }
        /// <summary>
        /// A second codec name, empty by default, kept apart from RecVideoCodec; setting one never
        /// changes the other.
        /// </summary>
        public static string RecAccessibleModeCodec
        {
            get { return recAccessibleModeCodec; }
            set
            {
                if (recAccessibleModeCodec != value)
                {
                    recAccessibleModeCodec = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAccessibleModeCodec"));
                }
            }
        }
        public static Color RecAnimateCustomColor
        {
            get { return recAnimateCustomColor; }
            set
            {
                if (recAnimateCustomColor != value)
                {
                    recAnimateCustomColor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecAnimateCustomColor"));
                }
            }
        }
        public static Color RecHotspotCustomColor
        {
            get { return recHotspotCustomColor; }
            set
            {
                if (recHotspotCustomColor != value)
                {
                    recHotspotCustomColor = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecHotspotCustomColor"));
                }
            }
        }
        /// <summary>
        /// The two last-used volumes are plain ints starting at 32767, both in the fields and in
        /// LoadConfig. Each setter stores any int it receives.
        /// </summary>
        public static int RecLastMicrophoneVolume
        {
            get { return recLastMicrophoneVolume; }
            set
            {
                if (recLastMicrophoneVolume != value)
                {
                    recLastMicrophoneVolume = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecLastMicrophoneVolume"));
                }
            }
        }
        public static int RecLastSysSoundVolume
        {
            get { return recLastSysSoundVolume; }
            set
            {
                if (recLastSysSoundVolume != value)
                {
                    recLastSysSoundVolume = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecLastSysSoundVolume"));
                }
            }
        }
        /// <summary>
        /// RecDeleteTempFile starts true and RecDeleteFromDisk starts false; each is its own flag
        /// with its own event.
        /// </summary>
        public static bool RecDeleteTempFile
        {
            get { return recDeleteTempFile; }
            set
            {
                if (recDeleteTempFile != value)
                {
                    recDeleteTempFile = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecDeleteTempFile"));
                }
            }
        }
        public static bool RecDeleteFromDisk
        {
            get { return recDeleteFromDisk; }
            set
            {
                if (recDeleteFromDisk != value)
                {
                    recDeleteFromDisk = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("RecDeleteFromDisk"));
                }
            }
        }
        #endregion

        #region upload config
        /// <summary>
        /// Upload settings live in [Upload] under keys equal to the property names without the
        /// Upload prefix, such as YouTubeUserName and FtpPort.
        /// </summary>
        public static string UploadYouTubeUserName
        {
            get { return uploadYouTubeUserName; }
            set
            {
                if (uploadYouTubeUserName != value)
                {
                    uploadYouTubeUserName = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadYouTubeUserName"));
                }
            }
        }

        public static string UploadYouTubePassword
        {
            get { return uploadYouTubePassword; }
            set
            {
                if (uploadYouTubePassword != value)
                {
                    uploadYouTubePassword = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadYouTubePassword"));
                }
            }
        }

        public static string UploadYouTubeAPIKey
        {
            get { return uploadYouTubeAPIKey; }
            set
            {
                if (uploadYouTubeAPIKey != value)
                {
                    uploadYouTubeAPIKey = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadYouTubeAPIKey"));
                }
            }
        }
        public static bool UploadYouTubeOpenVideoPage
        {
            get { return uploadYouTubeOpenVideoPage; }
            set
            {
                if (uploadYouTubeOpenVideoPage != value)
                {
                    uploadYouTubeOpenVideoPage = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadYouTubeOpenVideoPage"));
                }
            }
        }
        public static bool UploadOpenWeb
        {
            get { return uploadOpenWeb; }
            set
            {
                if (uploadOpenWeb != value)
                {
                    uploadOpenWeb = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadOpenWeb"));
                }
            }
        }
        public static bool UploadOpenScreenshotNet
        {
            get { return uploadOpenScreenshotNet; }
            set
            {
                if (uploadOpenScreenshotNet != value)
                {
                    uploadOpenScreenshotNet = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadOpenScreenshotNet"));
                }
            }
        }
        /// <summary>
        /// The FTP address is held as text, empty by default, separately from UploadFtpPort. This
        /// class neither parses the two nor joins them.
        /// </summary>
        public static string UploadFtpUrl
        {
            get { return uploadFtpUrl; }
            set
            {
                if (uploadFtpUrl != value)
                {
                    uploadFtpUrl = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadFtpUrl"));
                }
            }
        }
        /// <summary>
        /// Starts at 21, the standard FTP control port. The setter accepts any int, so values
        /// outside 1 to 65535 are stored as given.
        /// </summary>
        public static int UploadFtpPort
        {
            get { return uploadFtpPort; }
            set
            {
                if (uploadFtpPort != value)
                {
                    uploadFtpPort = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadFtpPort"));
                }
            }
        }
        public static string UploadFtpUserName
        {
            get { return uploadFtpUserName; }
            set
            {
                if (uploadFtpUserName != value)
                {
                    uploadFtpUserName = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadFtpUserName"));
                }
            }
        }
        public static string UploadFtpPassword
        {
            get { return uploadFtpPassword; }
            set
            {
                if (uploadFtpPassword != value)
                {
                    uploadFtpPassword = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadFtpPassword"));
                }
            }
        }
        public static string UploadFtpRemoteDir
        {
            get { return uploadFtpRemoteDir; }
            set
            {
                if (uploadFtpRemoteDir != value)
                {
                    uploadFtpRemoteDir = value;
                    instance.PropertyChanged(null, new PropertyChangedEventArgs("UploadFtpRemoteDir"));
                }
            }
        }
        #endregion

        /// <summary>
        /// The user's Documents folder (Environment.SpecialFolder.Personal) joined with App.Name,
        /// computed once when the class initialises.
        /// </summary>
        public static readonly string MyDocuments = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), App.Name);
        /// <summary>
        /// Windows Forms builds Application.UserAppDataPath as a per-user folder ending in the
        /// product version, and creates it if it is missing. Taking its parent drops that version
        /// folder, so config.ini and the other files here stay in the same place when the version
        /// changes.
        /// </summary>
        public static readonly string UserAppDataPath = Directory.GetParent(Application.UserAppDataPath).ToString();
        /// <summary>
        /// Declared after UserAppDataPath because static initialisers run top to bottom. If it were
        /// read earlier, UserAppDataPath would still be null, and Path.Combine throws
        /// ArgumentNullException for a null part.
        /// </summary>
        public static readonly string FileConfig = Path.Combine(UserAppDataPath, "config.ini");
        /// <summary>
        /// A path to push.html in the same folder as config.ini.
        /// </summary>
        public static readonly string FilePushAds = Path.Combine(UserAppDataPath, "push.html");
        /// <summary>
        /// The shared reader and writer of config.ini, which LoadConfig and SaveConfig point at FileConfig.
        /// </summary>
        private static Ini Ini = new Ini(FileConfig);

        /// <summary>
        /// The default hotkey strings sit above the fields that copy them. If they were moved
        /// below, those fields would be initialised while the constants were still null, and every
        /// such hotkey would start null until LoadConfig ran.
        /// </summary>
        private static readonly string DefaulthotkeyQuickScreenshot1 = "PrintScreen";
        private static readonly string DefaulthotkeyQuickScreenshot2 = "Ctrl+Q";
        private static readonly string DefaulthotkeyRecStart = "Ctrl+F6";
        private static readonly string DefaulthotkeyRecStop = "Ctrl+F10";
        private static readonly string DefaulthotkeyRecPauseResume = "Ctrl+F7";
        private static readonly string DefaulthotkeyRecToolbarShowHide = "Ctrl+Alt+E";
        private static readonly string DefaulthotkeyRecStartStop = "F7";

        //for config
        private static string appLanguage = "English";
        private static string appVersion = Application.ProductVersion;
        private static int appLaunchedTimes = 0;
        private static bool appExitConfirm = true;
        private static bool appCloseToTray = true;
        private static bool appAutoRunWhenWindowsStart = true;
        private static string appType = "";
        private static bool hotkeyEnabled = true;
        private static string hotkeyQuickScreenshot1 = DefaulthotkeyQuickScreenshot1;
        private static string hotkeyQuickScreenshot2 = DefaulthotkeyQuickScreenshot2;
        private static string hotkeyRecStart = DefaulthotkeyRecStart;
        private static string hotkeyRecStop = DefaulthotkeyRecStop;
        private static string hotkeyRecPauseResume = DefaulthotkeyRecPauseResume;
        private static string hotkeyRecToolbarShowHide = DefaulthotkeyRecToolbarShowHide;
        private static string hotkeyCrossHair = "None";
        private static string hotkeyColorPicker = "None";
        private static string hotkeyColorPalette = "None";
        private static string hotkeyWhiteBoard = "None";
        private static string hotkeyRecStartStop = DefaulthotkeyRecStartStop;
        private static bool captureShowTips = true;
        private static bool captureIncludeCursor = false;
        private static int captureMaxShowTipsTime = 1; //seconds
        private static bool captureHideWhilecapturing = true;
        private static bool captureEnableDelay = false;
        private static int captureDelayTime = 0;
        private static bool captureConfirmBeforeUpload = true;
        private static bool captureShowCopyTips = true;
        private static int captureFixedRectWidth = 320;
        private static int captureFixedRectHeight = 240;
        private static bool captureKeepHistory = true;
        private static int captureHistoryCount = 20;
        private static int editThinLineWidth = 2;
        private static int editMiddleLineWidth = 5;
        private static int editThickLineWidth = 8;
        private static int editHightlightBrushWidth = 12;
        private static string editColorTextFormat = "HTML";
        private static bool editSmoothBlur = false;
        private static Color editSelectedColor = Color.Red;
        private static string outputLastSaveDir = "";
        private static string outputLastSaveFormat = "";
        private static int outputJpegQuality = 100;
        private static bool outputPrintAllowEnlarge = false;
        private static bool outputPrintAllowShrink = true;
        private static bool outputPrintCenterOnPaper = false;
        private static bool outputNotifyCaptureSaved = true;
        private static bool outputAutoSave = false;
        private static string outputAutoSaveDir="";
        private static OutputFormat outputAutoSaveFormat = OutputFormat.jpg;
        private static bool outputDoubleClickAutoSave = false;
        private static bool outputPressEnterAutoSave = true;
        private static string outputTempDir = "";
        /// <summary>
        /// The alignment is stored as the int of ContentAlignment.TopLeft, which is 1. So
        /// config.ini holds a number, and readers must cast it back to ContentAlignment to use it
        /// as an alignment.
        /// </summary>
        private static int printAlignment = (int)ContentAlignment.TopLeft;
        private static int printDPI = 0;
        private static bool printFitPaper = false;
        private static bool printKeepRatio = true;
        private static bool printLandscape = false;
        private static string printMargins = "";
        private static int editorLastCanvasWidth = 600; //pixel
        private static int editorLastCanvasHeight = 400; //pixel
        private static Color editorCustomColor1 = Color.White;
        private static Color editorCustomColor2 = Color.White;
        private static Color editorCustomColor3 = Color.White;
        private static Color editorCustomColor4 = Color.White;
        private static Color editorCustomColor5 = Color.White;
        private static Color editorCustomColor6 = Color.White;
        private static Color editorCustomColor7 = Color.White;
        private static Color editorCustomColor8 = Color.White;
        private static Color editorCustomColor9 = Color.White;
        private static Color editorCustomColor10 = Color.White;
        private static bool editorShowCloseWarning = true;
        private static int editorMaxLineWidth = 10;
        private static bool recShowHotkeyReminder=true;
        private static bool recShowCountdown=true;
        private static bool recBeepOnStartStop=false;
        private static bool recShowBoundary=true;
        private static bool recShowRecordingToolbar=true;
        private static bool recIncludeMouse = true;
        private static bool recAnimateButtonEnabled = false;
        private static Color recAnimateLeftColor = Color.Red;
        private static Color recAnimateRightColor = Color.Blue;
        private static bool recAnimateClickEnabled = true;
        private static int recAnimateDuration = 800;
        private static bool recHotspotEnabled = true;
        private static Color recHotspotColor = Color.Yellow;
        private static int recHotspotSize = 20;
        private static bool recDisableScreenSaver = true;
        private static bool recHideDesktopIcons = true;
        private static bool recHideSystemTaskbar = true;
        private static string recVideoCodec = "";
        private static int recVideoBitrate = 8000;
        private static float recVideoFrameRate = 24;
        private static string recVideoFileFormat = "WMV";
        private static bool recCompatibleMode = false;
        private static string recAudioQuality = "Standard";
        private static string recAudioInput = "";
        private static bool recEnableMoveRegion = true;
        private static bool recCaptureBlt = false;
        private static bool recForceHDC = false;
        private static bool recHardCode = false;
        private static bool recDXGI = true;
        private static string recPriority = "Balance";
        private static string recAccessibleModeCodec = "";
        private static Color recAnimateCustomColor = Color.White;
        private static Color recHotspotCustomColor = Color.White;
        private static int recLastMicrophoneVolume = 32767;
        private static int recLastSysSoundVolume = 32767;
        private static bool recDeleteTempFile = true;
        private static bool recDeleteFromDisk = false;
        private static string uploadYouTubeUserName="";
        private static string uploadYouTubePassword = "";
        private static string uploadYouTubeAPIKey = "";
        private static bool uploadYouTubeOpenVideoPage = true;
        private static bool uploadOpenWeb = true;
        private static bool uploadOpenScreenshotNet = true;
        private static string uploadFtpUrl = "";
        private static int uploadFtpPort = 21;
        private static string uploadFtpUserName = "";
        private static string uploadFtpPassword = "";
        private static string uploadFtpRemoteDir = "";

        /// <summary>
        /// Reads every setting from FileConfig through the shared Ini object and assigns it through
        /// its property, section by section, so each value that differs from what the property held
        /// raises PropertyChanged during the load. A handler that throws stops the load at that
        /// point, leaving later settings at their earlier values. Calling it again re-reads the
        /// file and raises events only for values that differ from the properties' current ones.
        /// </summary>
        public static void LoadConfig()
        {
            // Pointing the reader at FileConfig on each call means the reads below always come
            // from that file, whatever IniFilePath held before.
            Ini.IniFilePath = FileConfig;
            //config
            AppLanguage = Ini.Get("Main", "Language", "English");
            AppVersion = Ini.Get("Main", "Version", AppVersion);
            AppLaunchedTimes = Ini.Get("Main", "LaunchedTimes", 0);
            AppExitConfirm = Ini.Get("Main", "ExitConfirm", true);
            AppCloseToTray = Ini.Get("Main", "CloseToTray", true);
            AppType = Ini.Get("Main", "Type", "");

            HotkeyEnabled = Ini.Get("HotKey", "Enabled", true);
            HotkeyQuickScreenshot1 = Ini.Get("HotKey", "QuickSc1", DefaulthotkeyQuickScreenshot1);
            HotkeyQuickScreenshot2 = Ini.Get("HotKey", "QuickSc2", DefaulthotkeyQuickScreenshot2);
            HotkeyRecStart = Ini.Get("HotKey", "RecStart", DefaulthotkeyRecStart);
            HotkeyRecStop = Ini.Get("HotKey", "RecStop", DefaulthotkeyRecStop);
            HotkeyRecPauseResume = Ini.Get("HotKey", "RecPauseResume", DefaulthotkeyRecPauseResume);
            HotkeyRecToolbarShowHide = Ini.Get("HotKey", "RecToolbarShowHide", DefaulthotkeyRecToolbarShowHide);
            HotkeyCrossHair = Ini.Get("HotKey", "CrossHair", "None");
            HotkeyColorPicker = Ini.Get("HotKey", "ColorPicker", "None");
            HotkeyColorPalette = Ini.Get("HotKey", "ColorPalette", "None");
            HotkeyWhiteBoard = Ini.Get("HotKey", "WhiteBoard", "None");
            HotkeyRecStartStop = Ini.Get("HotKey", "RecStartStop", DefaulthotkeyRecStartStop);

            CaptureShowTips = Ini.Get("Capture", "ShowTips", true);
            CaptureIncludeCursor = Ini.Get("Capture", "IncludeCursor", false);
            CaptureMaxShowTipsTime = Ini.Get("Capture", "MaxShowTipsTime", 1);
            CaptureHideWhilecapturing = Ini.Get("Capture", "HideWhileCapturing", true);
            CaptureEnableDelay = Ini.Get("Capture", "EnableDelay", false);
            CaptureDelayTime = Ini.Get("Capture", "DelayTime", 0);
            CaptureConfirmBeforeUpload = Ini.Get("Capture", "ConfirmBeforeUpload", true);
            CaptureShowCopyTips = Ini.Get("Capture", "HotkeyCopyTips", true);
            CaptureFixedRectWidth = Ini.Get("Capture", "FixedRectWidth", 320);
            CaptureFixedRectHeight = Ini.Get("Capture", "FixedRectHeight", 240);
            CaptureKeepHistory = Ini.Get("Capture", "KeepHistory", true);
            CaptureHistoryCount = Ini.Get("Capture", "HistoryCount", 20);

            EditThinLineWidth = Ini.Get("Edit", "ThinLineWidth", 2);
            EditMiddleLineWidth = Ini.Get("Edit", "MiddleLineWidth", 5);
            EditThickLineWidth = Ini.Get("Edit", "ThickLineWidth", 8);
            EditHightlightBrushWidth = Ini.Get("Edit", "HighlightBrushWidth", 12);
            EditColorTextFormat = Ini.Get("Edit", "ColorTextFormat", "HTML");
            EditSmoothBlur = Ini.Get("Edit", "SmoothBlur", false);
            EditSelectedColor = Ini.Get("Edit", "SelectedColor", Color.Red);
            

            OutputLastSaveDir = Ini.Get("Output", "LastSaveDir", "");
            OutputLastSaveFormat = Ini.Get("Output", "LastSaveFormat", "png");
            OutputJpegQuality = Ini.Get("Output", "JpegQuality", 100);
            OutputPrintAllowEnlarge = Ini.Get("Output", "PrintAllowEnlarge", false);
            OutputPrintAllowShrink = Ini.Get("Output", "PrintAllowShrink", true);
            OutputPrintCenterOnPaper = Ini.Get("Output", "PrintCenterOnPaper", false);
            OutputNotifyCaptureSaved = Ini.Get("Output", "NotifyCaptureSaved", true);
            OutputAutoSave = Ini.Get("Output", "AutoSave", false);
            OutputAutoSaveDir = Ini.Get("Output", "AutoSaveDir", "");
            //set default auto save directory
            if (OutputAutoSaveDir == "")
            {
                // Runs only when the loaded text is empty. If the field held some folder before
                // and the file's value is empty, handlers see two events in this one load: first
                // for the empty string, then for FileDirectoryProcessor.DefaultOutputDirectory.
                OutputAutoSaveDir = FileDirectoryProcessor.DefaultOutputDirectory;
            }
            // The stored text is converted with OutputSettings.GetFormatFromName, with "png" as
            // the text default. SaveConfig writes the enum's name back, so the round trip relies
            // on GetFormatFromName accepting the names OutputFormat.ToString() produces, such as
            // "jpg".
            OutputAutoSaveFormat = OutputSettings.GetFormatFromName(Ini.Get("Output", "AutoSaveFormat", "png"));
            OutputDoubleClickAutoSave = Ini.Get("Output", "DoubleClickAutoSave", false);
            OutputPressEnterAutoSave = Ini.Get("Output", "PressEnterAutoSave", true);
            OutputTempDir = Ini.Get("Output", "TempDir", "");

            PrintAlignment = Ini.Get("Print", "Alignment", (int)ContentAlignment.TopLeft);
            PrintDPI = Ini.Get("Print", "DPI", 0);
            PrintFitPaper = Ini.Get("Print", "FitPaper", false);
            PrintKeepRatio = Ini.Get("Print", "KeepRatio", true);
            PrintLandscape = Ini.Get("Print", "Landscape", false);
            PrintMargins = Ini.Get("Print", "Margins", "");

            EditorLastCanvasWidth = Ini.Get("Editor", "LastCanvasWidth", 600);
            EditorLastCanvasHeight = Ini.Get("Editor", "LastCanvasHeight", 400);
            EditorCustomColor1 = Ini.Get("Editor", "CustomColor1", Color.White);
            EditorCustomColor2 = Ini.Get("Editor", "CustomColor2", Color.White);
            EditorCustomColor3 = Ini.Get("Editor", "CustomColor3", Color.White);
            EditorCustomColor4 = Ini.Get("Editor", "CustomColor4", Color.White);
            EditorCustomColor5 = Ini.Get("Editor", "CustomColor5", Color.White);
            EditorCustomColor6 = Ini.Get("Editor", "CustomColor6", Color.White);
            EditorCustomColor7 = Ini.Get("Editor", "CustomColor7", Color.White);
            EditorCustomColor8 = Ini.Get("Editor", "CustomColor8", Color.White);
            EditorCustomColor9 = Ini.Get("Editor", "CustomColor9", Color.White);
            EditorCustomColor10 = Ini.Get("Editor", "CustomColor10", Color.White);
            EditorShowCloseWarning = Ini.Get("Editor", "ShowCloseWarning", true);
            int maxLineWidth = Ini.Get("Editor", "MaxLineWidth", 10);
            // Only values above 2 replace the current width. A stored 2 or 0 is skipped, leaving
            // 10 on a first load or whatever was set before; a stored 3 is applied and raises the
            // event if it differs.
            if (maxLineWidth > 2)
            {
                EditorMaxLineWidth = maxLineWidth;
            }

            RecShowHotkeyReminder = Ini.Get("Recording", "ShowHotkeyReminder", true);
            RecShowCountdown = Ini.Get("Recording", "ShowCountdown", true);
            RecBeepOnStartStop = Ini.Get("Recording", "BeepOnStartStop", false);
            RecShowBoundary = Ini.Get("Recording", "ShowBoundary", true);
            RecShowRecordingToolbar = Ini.Get("Recording", "ShowRecordingToolbar", true);
            RecIncludeMouse = Ini.Get("Recording", "IncludeMouse", true);
            RecAnimateButtonEnabled = Ini.Get("Recording", "AnimateButtonEnabled", false);
            RecAnimateLeftColor = Ini.Get("Recording", "AnimateLeftColor", Color.Red);
            RecAnimateRightColor = Ini.Get("Recording", "AnimateRightColor", Color.Blue);
            RecAnimateClickEnabled = Ini.Get("Recording", "AnimateClickEnabled", true);
            RecAnimateDuration = Ini.Get("Recording", "AnimateDuration", 800);
            RecHotspotEnabled = Ini.Get("Recording", "HotspotEnabled", true);
            RecHotspotColor = Ini.Get("Recording", "HotspotColor", Color.Yellow);
            RecHotspotSize = Ini.Get("Recording", "HotspotSize", DpiProcessor.GetScaledValue(30, ScaleXY.X));
            RecDisableScreenSaver = Ini.Get("Recording", "DisableScreenSaver", false);
            RecHideDesktopIcons = Ini.Get("Recording", "HideDesktopIcons", false);
            RecHideSystemTaskbar = Ini.Get("Recording", "HideSystemTaskbar", false);
            RecVideoCodec = Ini.Get("Recording", "VideoCodec", "");
            RecVideoBitrate = Ini.Get("Recording", "VideoBitrate", 8000);
            RecVideoFrameRate = Ini.Get("Recording", "VideoFrameRate", 0.0f);
            RecVideoFileFormat = Ini.Get("Recording", "VideoFileFormat", "WMV");
            RecCompatibleMode = Ini.Get("Recording", "CompatibleMode", false);
            RecAudioQuality = Ini.Get("Recording", "AudioQuality", "Standard");
            // This line runs through the setter, so loading also updates RecordEnv.UsingAudioInput
            // from config.ini, but only when the loaded text differs from the field's current
            // text; otherwise RecordEnv is left as it was.
            RecAudioInput = Ini.Get("Recording", "AudioInput", "");
            RecEnableMoveRegion = Ini.Get("Recording", "EnableMoveRegion", true);
            RecCaptureBlt = Ini.Get("Recording", "CaptureBlt", false);
            RecForceHDC = Ini.Get("Recording", "ForceHDC", false);
            RecHardCode = Ini.Get("Recording", "HardCode", false);
            RecDXGI = Ini.Get("Recording", "DXGI", true);
            RecPriority = Ini.Get("Recording", "Priority", "Balance");
            RecAccessibleModeCodec = Ini.Get("Recording", "AccessibleModeCodec", "");
            RecAnimateCustomColor = Ini.Get("Recording", "AnimateCustomColor", Color.White);
            RecHotspotCustomColor = Ini.Get("Recording", "HotspotCustomColor", Color.White);
            RecLastMicrophoneVolume = Ini.Get("Recording", "LastMicrophoneVolume", 32767);
            RecLastSysSoundVolume = Ini.Get("Recording", "LastSysSoundVolume", 32767);
            RecDeleteTempFile = Ini.Get("Recording", "DeleteTempFile", true);
            RecDeleteFromDisk = Ini.Get("Recording", "DeleteFromDisk", false);

            UploadYouTubeUserName = Ini.Get("Upload", "YouTubeUserName", "");
            UploadYouTubePassword = Ini.Get("Upload", "YouTubePassword", "");
            UploadYouTubeAPIKey = Ini.Get("Upload", "YouTubeAPIKey", "");
            UploadYouTubeOpenVideoPage = Ini.Get("Upload", "YouTubeOpenVideoPage", true);
            UploadOpenWeb = Ini.Get("Upload", "OpenWeb", true);
            UploadOpenScreenshotNet = Ini.Get("Upload", "OpenScreenshotNet", true);
            UploadFtpUrl = Ini.Get("Upload", "FtpUrl", "");
            UploadFtpPort = Ini.Get("Upload", "FtpPort", 21);
            UploadFtpUserName = Ini.Get("Upload", "FtpUserName", "");
            UploadFtpPassword = Ini.Get("Upload", "FtpPassword", "");
            UploadFtpRemoteDir = Ini.Get("Upload", "FtpRemoteDir", "");

            // Runs after every config.ini read, so a handler for "AppAutoRunWhenWindowsStart" sees
            // all the other settings already loaded. Each LoadConfig call queries AutoRunProcessor
            // afresh.
            AppAutoRunWhenWindowsStart = AutoRunProcessor.IsAutoRun();
        }

        /// <summary>
        /// Writes the settings back to FileConfig through the same Ini object. It only reads
        /// properties, so it raises no events. Keys must match those LoadConfig reads, character
        /// for character: a key changed in only one of the two methods makes the next load miss the
        /// saved value.
        /// </summary>
        public static void SaveConfig()
        {
            // Resets the path just as LoadConfig does, while GetMainWindowHandle and
            // SaveMainWindowHandle use the Ini object as they find it.
            Ini.IniFilePath = FileConfig;
            //config
            Ini.Write("Main", "Language", AppLanguage);
            Ini.Write("Main", "ExitConfirm", AppExitConfirm);
            Ini.Write("Main", "CloseToTray", AppCloseToTray);
            Ini.Write("Main", "LaunchedTimes", AppLaunchedTimes);

            Ini.Write("HotKey", "Enabled", HotkeyEnabled);
            Ini.Write("HotKey", "QuickSc1", HotkeyQuickScreenshot1);
            Ini.Write("HotKey", "QuickSc2", HotkeyQuickScreenshot2);
            Ini.Write("HotKey", "RecStart", HotkeyRecStart);
            Ini.Write("HotKey", "RecStop", HotkeyRecStop);
            Ini.Write("HotKey", "RecPauseResume", HotkeyRecPauseResume);
            Ini.Write("HotKey", "RecToolbarShowHide", HotkeyRecToolbarShowHide);
            Ini.Write("HotKey", "CrossHair", HotkeyCrossHair);
            Ini.Write("HotKey", "ColorPicker", hotkeyColorPicker);
            Ini.Write("HotKey", "ColorPalette", HotkeyColorPalette);
            Ini.Write("HotKey", "WhiteBoard", HotkeyWhiteBoard);
            Ini.Write("HotKey", "RecStartStop", HotkeyRecStartStop);

            Ini.Write("Capture", "ShowTips", CaptureShowTips);
            Ini.Write("Capture", "IncludeCursor", CaptureIncludeCursor);
            Ini.Write("Capture", "HideWhileCapturing", CaptureHideWhilecapturing);
            Ini.Write("Capture", "EnableDelay", CaptureEnableDelay);
            Ini.Write("Capture", "DelayTime", CaptureDelayTime);
            Ini.Write("Capture", "ConfirmBeforeUpload", CaptureConfirmBeforeUpload);
            // The Capture key is HotkeyCopyTips although the property is CaptureShowCopyTips, and
            // LoadConfig reads the same key. Existing files hold the value under this name, so
            // renaming the key in both methods would still lose the saved value on the next load.
            Ini.Write("Capture", "HotkeyCopyTips", CaptureShowCopyTips);
            Ini.Write("Capture", "FixedRectWidth", CaptureFixedRectWidth);
            Ini.Write("Capture", "FixedRectHeight", CaptureFixedRectHeight);
            Ini.Write("Capture", "KeepHistory", CaptureKeepHistory);
            Ini.Write("Capture", "HistoryCount", CaptureHistoryCount);

            Ini.Write("Edit", "ColorTextFormat",EditColorTextFormat);
            Ini.Write("Edit", "SmoothBlur", EditSmoothBlur);
            Ini.Write("Edit", "SelectedColor", EditSelectedColor);

            Ini.Write("Output", "NotifyCaptureSaved", OutputNotifyCaptureSaved);
            Ini.Write("Output", "LastSaveDir", OutputLastSaveDir);
            Ini.Write("Output", "LastSaveFormat", OutputLastSaveFormat);
            Ini.Write("Output", "JpegQuality", OutputJpegQuality);
            Ini.Write("Output", "AutoSave", OutputAutoSave);
            Ini.Write("Output", "AutoSaveDir", OutputAutoSaveDir);
            // OutputFormat is written by name, so OutputFormat.jpg becomes "jpg", and LoadConfig
            // turns that name back with OutputSettings.GetFormatFromName. Renaming an enum member
            // changes the text written here, and files saved before the rename keep the old name.
            Ini.Write("Output", "AutoSaveFormat", OutputAutoSaveFormat.ToString());
            Ini.Write("Output", "DoubleClickAutoSave", OutputDoubleClickAutoSave);
            Ini.Write("Output", "PressEnterAutoSave", OutputPressEnterAutoSave);
            Ini.Write("Output", "TempDir", OutputTempDir);

            Ini.Write("Print", "Alignment", PrintAlignment);
            Ini.Write("Print", "DPI", PrintDPI);
            Ini.Write("Print", "FitPaper", PrintFitPaper);
            Ini.Write("Print", "KeepRatio", PrintKeepRatio);
            Ini.Write("Print", "Landscape", PrintLandscape);
            Ini.Write("Print", "Margins", PrintMargins);

            Ini.Write("Editor", "LastCanvasWidth", EditorLastCanvasWidth);
            Ini.Write("Editor", "LastCanvasHeight", EditorLastCanvasHeight);
            Ini.Write("Editor", "CustomColor1", EditorCustomColor1);
            Ini.Write("Editor", "CustomColor2", EditorCustomColor2);
            Ini.Write("Editor", "CustomColor3", EditorCustomColor3);
            Ini.Write("Editor", "CustomColor4", EditorCustomColor4);
            Ini.Write("Editor", "CustomColor5", EditorCustomColor5);
            Ini.Write("Editor", "CustomColor6", EditorCustomColor6);
            Ini.Write("Editor", "CustomColor7", EditorCustomColor7);
            Ini.Write("Editor", "CustomColor8", EditorCustomColor8);
            Ini.Write("Editor", "CustomColor9", EditorCustomColor9);
            Ini.Write("Editor", "CustomColor10", EditorCustomColor10);
            Ini.Write("Editor", "ShowCloseWarning", EditorShowCloseWarning);

            Ini.Write("Recording", "ShowHotkeyReminder", RecShowHotkeyReminder);
            Ini.Write("Recording", "ShowCountdown", RecShowCountdown);
            Ini.Write("Recording", "BeepOnStartStop", RecBeepOnStartStop);
            Ini.Write("Recording", "ShowBoundary", RecShowBoundary);
            Ini.Write("Recording", "ShowRecordingToolbar", RecShowRecordingToolbar);
            Ini.Write("Recording", "IncludeMouse", RecIncludeMouse);
            Ini.Write("Recording", "AnimateButtonEnabled", RecAnimateButtonEnabled);
            Ini.Write("Recording", "AnimateLeftColor", RecAnimateLeftColor);
            Ini.Write("Recording", "AnimateRightColor", RecAnimateRightColor);
            Ini.Write("Recording", "AnimateClickEnabled", RecAnimateClickEnabled);
            Ini.Write("Recording", "AnimateDuration", RecAnimateDuration);
            Ini.Write("Recording", "HotspotEnabled", RecHotspotEnabled);
            Ini.Write("Recording", "HotspotColor", RecHotspotColor);
            Ini.Write("Recording", "HotspotSize", RecHotspotSize);
            Ini.Write("Recording", "DisableScreenSaver", RecDisableScreenSaver);
            Ini.Write("Recording", "HideDesktopIcons", RecHideDesktopIcons);
            Ini.Write("Recording", "HideSystemTaskbar", RecHideSystemTaskbar);
            Ini.Write("Recording", "VideoCodec", RecVideoCodec);
            Ini.Write("Recording", "VideoBitrate", RecVideoBitrate);
            Ini.Write("Recording", "VideoFrameRate", RecVideoFrameRate);
            Ini.Write("Recording", "VideoFileFormat", RecVideoFileFormat);
            Ini.Write("Recording", "CompatibleMode", RecCompatibleMode);
            Ini.Write("Recording", "AudioQuality", RecAudioQuality);
            Ini.Write("Recording", "AudioInput", RecAudioInput);
            Ini.Write("Recording", "EnableMoveRegion", RecEnableMoveRegion);
            Ini.Write("Recording", "CaptureBlt", RecCaptureBlt);
            Ini.Write("Recording", "ForceHDC", RecForceHDC);
            Ini.Write("Recording", "HardCode", RecHardCode);
            Ini.Write("Recording", "DXGI", RecDXGI);
            Ini.Write("Recording", "Priority", RecPriority);
            Ini.Write("Recording", "AccessibleModeCodec", RecAccessibleModeCodec);
            Ini.Write("Recording", "AnimateCustomColor", RecAnimateCustomColor);
            Ini.Write("Recording", "HotspotCustomColor", RecHotspotCustomColor);
            Ini.Write("Recording", "LastMicrophoneVolume", RecLastMicrophoneVolume);
            Ini.Write("Recording", "LastSysSoundVolume", RecLastSysSoundVolume);
            Ini.Write("Recording", "DeleteTempFile", RecDeleteTempFile);
            Ini.Write("Recording", "DeleteFromDisk", RecDeleteFromDisk);


            Ini.Write("Upload", "YouTubeUserName", UploadYouTubeUserName);
            Ini.Write("Upload", "YouTubePassword", UploadYouTubePassword);
            Ini.Write("Upload", "YouTubeAPIKey", UploadYouTubeAPIKey);
            Ini.Write("Upload", "YouTubeOpenVideoPage", UploadYouTubeOpenVideoPage);
            Ini.Write("Upload", "OpenWeb", UploadOpenWeb);
            Ini.Write("Upload", "OpenScreenshotNet", UploadOpenScreenshotNet);
            Ini.Write("Upload", "FtpUrl", UploadFtpUrl);
            Ini.Write("Upload", "FtpPort", UploadFtpPort);
            Ini.Write("Upload", "FtpUserName", UploadFtpUserName);
            Ini.Write("Upload", "FtpPassword", UploadFtpPassword);
            Ini.Write("Upload", "FtpRemoteDir", UploadFtpRemoteDir);
        }

        /// <summary>
        /// Reads [Main] MainWindowHandle through the shared Ini object on each call, with 0 as the
        /// default. The handle is not kept in a field and is not loaded by LoadConfig.
        /// </summary>
        public static int GetMainWindowHandle()
        {
            return Ini.Get("Main", "MainWindowHandle", 0);
        }

        /// <summary>
        /// Writes the handle under [Main] MainWindowHandle as an int. SaveConfig writes no such
        /// key, so this method is the only writer of it in this class.
        /// </summary>
        public static void SaveMainWindowHandle(int mainWindowHandle)
        {
            Ini.Write("Main", "MainWindowHandle", mainWindowHandle);
        }

        /// <summary>
        /// Public, so code can subscribe either here or with AppConfig.PropertyChanged +=. Both add
        /// to the same delegate list in the Notifier instance.
        /// </summary>
        public static void RegisterPropertyChangedHanler(PropertyChangedEventHandler handler)
        {
            if (handler != null)
            {
                instance.PropertyChanged += handler;
            }
        }
        /// <summary>
        /// The handler passed must equal the one that was added. Two lambdas written the same way
        /// are different delegates, so removing an inline lambda by writing it again removes
        /// nothing; keep the delegate in a variable in order to unsubscribe it.
        /// </summary>
        public static void UnregisterPropertyChangedHanler(PropertyChangedEventHandler handler)
        {
            if (handler != null)
            {
                instance.PropertyChanged -= handler;
            }
        }

        /// <summary>
        /// Static fonts built from the family of SystemFonts.CaptionFont, the font of window title
        /// bars, with sizes and styles fixed here. Their setters are private, so only
        /// InitializeFonts assigns them.
        /// </summary>
        public static class Fonts
        {
            public static System.Drawing.Font Font11 { get; private set; }
            public static System.Drawing.Font Font12 { get; private set; }
            public static System.Drawing.Font Font12Bold { get; private set; }
            public static System.Drawing.Font Font12Underline { get; private set; }
            public static System.Drawing.Font Font13 { get; private set; }
            public static System.Drawing.Font Font14 { get; private set; }
            public static System.Drawing.Font Font14Italic { get; private set; }
            public static System.Drawing.Font Font14Bold { get; private set; }
            public static System.Drawing.Font Font16 { get; private set; }
            public static System.Drawing.Font Font18 { get; private set; }
            public static System.Drawing.Font Font22Bold { get; private set; }
            public static System.Drawing.Font Font24 { get; private set; }
            public static System.Drawing.Font Font24Bold { get; private set; }
            public static System.Drawing.Font Font32 { get; private set; }
            public static System.Drawing.Font FixedFont12 { get; private set; }

            /// <summary>
            /// Runs once, before the first access to any Fonts member, so every property already
            /// holds a font the first time it is read.
            /// </summary>
            static Fonts()
            {
                InitializeFonts();
            }

            /// <summary>
            /// Builds all fifteen fonts in one pass. Calling it again replaces every property with
            /// a new Font object, using the caption font family in effect at that moment.
            /// </summary>
            public static void InitializeFonts()
            {
                try
                {
                    // Sizes are in points, which scale with display DPI. At 96 DPI a point is 96 /
                    // 72 = 4/3 pixels, so 9 pt draws 12 px and 10.5 pt draws 14 px; at 144 DPI the
                    // same 9 pt draws 18 px.
                    Font11 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font12 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font12Bold = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font12Underline = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 9, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
                    Font13 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font14 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font14Italic = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 10.5f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
                    Font14Bold = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font16 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font18 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 13.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font22Bold = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 16, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font24 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 18, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font24Bold = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font32 = new System.Drawing.Font(System.Drawing.SystemFonts.CaptionFont.FontFamily, 24, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    // The only font sized in GraphicsUnit.Pixel: it stays 12 pixels high at any
                    // DPI, whereas the 9-point Font12 grows with display scaling.
                    FixedFont12 = new System.Drawing.Font(SystemFonts.CaptionFont.FontFamily, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                }
                catch // doesn't work on every system
                {
                    // Any exception at any of the fifteen constructions above lands here. This
                    // block then rebuilds all fifteen from FontFamily.GenericSansSerif with the
                    // same sizes, styles and units, so no property keeps a caption-family font
                    // made before the failure.
                    Font11 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font12 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font12Bold = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font12Underline = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
                    Font13 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font14 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font14Italic = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
                    Font14Bold = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font16 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font18 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 13.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font22Bold = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font24 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 18, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    Font24Bold = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Font32 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 24, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                    FixedFont12 = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                }
            }
        }
    }
}
