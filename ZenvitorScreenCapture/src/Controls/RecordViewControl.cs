/*
 * Hosts the recording panel: a toolbar that starts and stops captures of a selected region, a full
 * screen, a preset area around the mouse, the webcam or audio only, and a grid of recorded files
 * with play, rename, delete, share and open-folder actions. Each capture is built as an IRecord by
 * a Record* helper and handed to DoRecord, which stores it in LastRecord when RecordProcessor
 * accepts it, so the start button can repeat it later. Recorder events from the static Rec class
 * go through SafeInvokeCallback: OnRecStopping adds a placeholder row at the top, OnRecProcessing
 * rewrites its progress text, and OnRecCompleted fills in the real size and duration and saves the
 * list. videoFileList and the grid rows are kept index-aligned, and reads and writes of the list,
 * including the saves made after uploads, are wrapped in fileListMutexObj. The constructor builds
 * the menus and binds the handlers; OnLoad subscribes to static events, fills the grid and applies
 * images and layout.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.Utils;
using Zenvitor.Utils.Record;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls {
    public class RecordViewControl : UserControl {
        /// <summary>
        /// Static, so one form is shared by every instance of this control. ShowForm does nothing
        /// while it is null, and RecordRegion passes it to the region selector as the owner.
        /// </summary>
        public static Form parent;
        /// <summary>
        /// tsbtnScreenShot_Click invokes this delegate directly, so a handler has to be assigned
        /// before the screenshot button can be clicked.
        /// </summary>
        public RecordViewControl.CaptureShift CaptureShiftClick;

        /// <summary>
        /// Signature of CaptureShiftClick: no arguments and no result.
        /// </summary>
        public delegate void CaptureShift();

        private delegate void ShowFormCallback();

        /// <summary>
        /// Backing field of LastRecord. Write through the property instead, so that
        /// OnLastRecordChanged updates the start button and the checks in the record type menu.
        /// </summary>
        private IRecord lastRecord;
        /// <summary>
        /// Loaded when the field is initialised, before the constructor body runs. Entry i must
        /// always be the file shown in grid row i. Rename, delete, play, share and progress updates
        /// all look files up by row index, so any insert or remove must touch both in step.
        /// </summary>
        private List<RecordAVFile> videoFileList = VidoeFileMgr.LoadFileInfo();
        /// <summary>
        /// Guards videoFileList. It is taken both in UI handlers and when saving after recorder and
        /// upload events.
        /// </summary>
        private object fileListMutexObj = new object();

        /// <summary>
        /// Starts as Record, the first enum value, and is set by every SetStartButtonStyle call,
        /// the first of them in the constructor.
        /// </summary>
        private RecordViewControl.StartButtonStyle currentStartButtonStyle;

        private ILog log = LogManager.GetLogger(typeof(RecordViewControl));

        /// <summary>
        /// Item text colours for the file list menu. SetDropdownItemsFont applies the first as the
        /// resting colour and switches to the second while the pointer is over an item.
        /// </summary>
        private readonly Color menuItemForeColorNormal = Color.FromArgb(0x33, 0x33, 0x33);
        private readonly Color menuItemForeColorMouseOver = Color.FromArgb(0x00, 0x5B, 0xA1);

        /// <summary>
        /// Pens for the hand-drawn header border in dgvVideoFiles_CellPainting: the back pen draws
        /// the top and left edges, the header pen the right and bottom edges.
        /// </summary>
        private readonly Pen dataGridViewHeaderPen = new Pen(Color.FromArgb(0xD9, 0xD9, 0xD9));
        private readonly Pen dataGridViewBackPen = new Pen(Color.FromArgb(0xE9, 0xED, 0xEF));

        /// <summary>
        /// OnLastRecordChanged runs only when the reference changes. Repeating the same record
        /// object does not refresh the menu checks.
        /// </summary>
        private IRecord LastRecord {
            get {
                return lastRecord;
            }
            set {
                if (lastRecord != value) {
                    lastRecord = value;
                    OnLastRecordChanged();
                }
            }
        }

        /// <summary>
        /// Values accepted by the public DoRecord(QuickRecordType). Anything not matched by a case,
        /// including NotCare, takes the default branch.
        /// </summary>
        public enum QuickRecordType : int {
            NotCare,
            RepeatLast,
            AllInOne,
            Fullscreen,
        }

        /// <summary>
        /// The three looks of tsBtnStartRecord: Record while there is nothing to repeat, Start when
        /// LastRecord can be repeated, and Stop while a capture is running, as set by OnRecStart,
        /// OnRecError and OnRecStopped.
        /// </summary>
        public enum StartButtonStyle : int {
            Record,
            Start,
            Stop,
        }

        /// <summary>
        /// Static, so code without a reference to this control can reshow the shared form.
        /// RecordRegion calls it after a cancelled selection when the control had been visible.
        /// </summary>
        public static void ShowForm() {
            if (parent != null) {
                parent.Show();
            }
        }


        /// <summary>
        /// NotCare repeats the last record when there is one, else asks for a region. AllInOne also
        /// asks for a region.
        /// </summary>
        public void DoRecord(QuickRecordType type) {
            switch (type) {
            case QuickRecordType.RepeatLast:
                RepeatLastRecord();
                break;
            case QuickRecordType.Fullscreen:
                RecordFullscreen();
                break;
            case QuickRecordType.AllInOne:
                RecordRegion();
                break;
            default:
                // LastRecord is the property, so a record stored by DoRecord or taken from a
                // webcam start makes NotCare repeat that capture instead of asking for a region.
                if (LastRecord != null) {
                    RepeatLastRecord();
                } else {
                    RecordRegion();
                }
                break;
            }
        }

        /// <summary>
        /// Clears the whole surface to red after the base paint. pnlClient is docked to fill the
        /// control, so it paints over this area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.Clear(Color.Red);
        }

        /// <summary>
        /// Setup order matters. The menus are filled and the handlers bound first, the shared
        /// renderer and icon sizes are applied once the menus exist, and the recorder events are
        /// bound only after the start button already has a style and localized text.
        /// </summary>
        public RecordViewControl() {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the control
            // paint in one buffered pass, with no separate background erase.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Fills the around-mouse and audio-only submenus from the RecordEnv lists. Each loader
            // clears its submenu first, so a second call replaces the entries rather than adding
            // to them.
            LoadPresetSizes();
            LoadAudioFormats();
            // Each call attaches new MouseEnter and MouseLeave handlers to every menu item, so it
            // is made once, here in the constructor.
            SetFileListMenuFont();
            BindOperButtonEvents();
            BindContextMenuEvents();
            BindDgvHotkeyEvents();
            BindShareEvents();

            SetFonts();

            // One renderer object is shared by all four menus, so they are drawn the same way.
            audioMenuStrip.Renderer = tsFileListMenu.Renderer = shareMenu.Renderer = recordMenuStrip.Renderer = new AdvcapMainMenuRender();

            // The base size is 20 pixels at 96 DPI, the same as the designer value, scaled for the
            // current DPI. The record type menu uses smaller 16-pixel icons.
            audioMenuStrip.ImageScalingSize = tsFileListMenu.ImageScalingSize = shareMenu.ImageScalingSize = DpiProcessor.GetScaledSize(20, 20);
            recordMenuStrip.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);

            // Must precede OnLanguageChanged, which reapplies currentStartButtonStyle.
            SetStartButtonStyle(StartButtonStyle.Record);

            OnLanguageChanged();

            BindRecEvents();
            BindSecondLevelRecordEvents();
            tsBtnAudioInput.showArrow = true;

            // Which services are offered depends on App.IsCHS. The share menus apply the same rule
            // again each time they open.
            tsmiFileiQiyi.Visible = tsmiShareiQiyi.Visible = App.IsCHS;
            tsmiFileYouku.Visible = tsmiShareYouku.Visible = App.IsCHS;
            tsmiFileGoogleDrive.Visible = tsmiShareGoogleDrive.Visible = !App.IsCHS;
            tsmiFileVimeo.Visible = tsmiShareVimeo.Visible = !App.IsCHS;
            tsmiFileYouTube.Visible = tsmiShareYouTube.Visible = !App.IsCHS;
            tsmiFileDropbox.Visible = tsmiShareDropbox.Visible = !App.IsCHS;

            // Repeats the designer setting. Columns are sized in code by UpdateDataGridLayout, so
            // the user cannot drag them.
            dgvVideoFiles.AllowUserToResizeColumns = false;
            // A scaled width that holds until the first grid SizeChanged, bound in OnLoad, runs
            // UpdateDataGridLayout and resets it to 8 percent of the grid width.
            colRecCloud.Width = DpiProcessor.GetScaledValue(128, ScaleXY.X);
        }

        /// <summary>
        /// These handlers hook static events. When an upload to RecCloud finishes, the file list is
        /// saved.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            LanguageProcessor.LanguageChanged += OnLanguageChanged;
            // These handlers are lambdas, so they cannot later be removed by passing the same
            // method, as UnBindRecEvents does for the recorder events.
            this.SizeChanged += (a, b) => {
                UpdateLayout();
            };

            dgvVideoFiles.SizeChanged += (a, b) => {
                UpdateDataGridLayout();
            };

            // The handler ignores the uploaded file it is given and saves the whole list under the
            // lock, the same as the other save points.
            UploadHelper.FileUploadedToRecCloud += (RecordAVFile file) => {
                lock (fileListMutexObj) {
                    VidoeFileMgr.SaveFileInfo(videoFileList);
                }
            };

            // With checkDevice true, this first call also disables inputs whose device is missing
            // and may reset the saved audio input to NONE.
            UpdateAudioInput(true);
            // Hooks RowsAdded and fills the grid from a copy of videoFileList, so after the first
            // fill no row is selected.
            RefreshFileListCtrl();
            LoadVisualStyles();

            // A second call, made after LoadVisualStyles has set the button images. It ends in
            // UpdateLayout, which measures the buttons again.
            OnLanguageChanged();
        }

        /// <summary>
        /// The operation buttons follow the selection; open folder and video edit are not gated by
        /// it.
        /// </summary>
        private void dgvVideoFiles_SelectionChanged(object sender, EventArgs e) {
            var enabled = dgvVideoFiles.SelectedRows.Count > 0;
            ibtnShare.Enabled = ibtnDelete.Enabled = ibtnPlay.Enabled = enabled;
        }

        private void dgvVideoFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Ignores header and row-header cells, and double-clicks made while the cell is being
            // edited.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !dgvVideoFiles.IsCurrentCellInEditMode) {
                // PlayItem checks the index against videoFileList itself and does nothing for rows
                // that are still being processed.
                PlayItem(e.RowIndex);
            }
        }

        /// <summary>
        /// Renaming ends here. The cell goes back to read-only, so only RenameSelectedItem can open
        /// it again. On any failure the cell shows the old file name.
        /// </summary>
        private void dgvVideoFiles_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            var cell = dgvVideoFiles[e.ColumnIndex, e.RowIndex];
            if (cell == null) {
                return;
            }

            // Set before any early return, so a rename that is rejected or fails also locks the
            // cell again.
            cell.ReadOnly = true;

            RecordAVFile file = null;
            lock (fileListMutexObj) {
                if (e.RowIndex >= 0 && e.RowIndex < videoFileList.Count) {
                    file = videoFileList[e.RowIndex];
                } else {
                    log.ErrorFormat("Data error while renaming file, row index {0}, file list count {1}.", e.RowIndex, videoFileList.Count);
                }
            }

            if (file == null) {
                return;
            }

            // The full file name including its extension. This is what the cell shows outside
            // editing and what it falls back to on failure.
            var oldTitle = file.FileName;
            if (!file.CanOperate) {
                cell.Value = oldTitle;
                return;
            }

            if (cell.Value == null) {
                cell.Value = oldTitle;
                return;
            }

            var newTitle = cell.Value.ToString();
            // The user edits the title without its extension, and it is added back here. With
            // title "clip" and FileExt "mp4" the name becomes "clip.mp4"; with an empty FileExt it
            // stays "clip".
            var newFileName = file.FileExt == "" ? newTitle : string.Format("{0}.{1}", newTitle, file.FileExt);

            var nameExist = false;
            // RenameFile reports through nameExist whether the target name was already taken. On
            // success the lines below read the new path and name back from file, and the list is
            // saved so the new name persists.
            if (RecordIO.RenameFile(file, newFileName, ref nameExist)) {
                //重命名成功
                lock (fileListMutexObj) {
                    VidoeFileMgr.SaveFileInfo(videoFileList);
                }
                cell.ToolTipText = file.FullPath;
                cell.Value = file.FileName;
            } else {
                // The message is shown only when the name is taken. Other rename failures just
                // revert silently.
                if (nameExist) {
                    MessageBoxForm.Show(string.Format("{0}\n{1}", LangEx.Get("RecordFileNameExist"), Path.Combine(file.Directory, newFileName)),
                        LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                cell.Value = oldTitle;
            }
        }

        private void dgvVideoFiles_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            var tb = e.Control as TextBox;
            if (tb != null) {
                // Moves keyboard focus into the editor that BeginEdit opened, so typing goes
                // straight into the text box.
                tb.Focus();
            }

            // Marking the key as handled drops any character listed in RecordIO.FileNameErrorChars
            // before it reaches the text box.
            e.Control.KeyPress += (sender2, e2) => {
                e2.Handled = RecordIO.FileNameErrorChars.IndexOf(e2.KeyChar) != -1;
            };
        }

        /// <summary>
        /// Only header cells are custom painted (RowIndex -1). Every part except the border is
        /// drawn normally, then the border is drawn by hand.
        /// </summary>
        private void dgvVideoFiles_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
                                      DataGridViewPaintParts.ContentBackground |
                                      DataGridViewPaintParts.ContentForeground |
                                      DataGridViewPaintParts.ErrorIcon |
                                      DataGridViewPaintParts.Focus |
                                      DataGridViewPaintParts.SelectionBackground);
                var cellBounds = e.CellBounds;
                // Shrinking by one pixel keeps the Right and Bottom lines inside the cell;
                // otherwise they fall one pixel outside the cell and are clipped.
                cellBounds.Width -= 1;
                cellBounds.Height -= 1;

                e.Graphics.DrawLine(dataGridViewBackPen, cellBounds.Left, cellBounds.Top, cellBounds.Right, cellBounds.Top);
                e.Graphics.DrawLine(dataGridViewBackPen, cellBounds.Left, cellBounds.Top, cellBounds.Left, cellBounds.Bottom);
                e.Graphics.DrawLine(dataGridViewHeaderPen, cellBounds.Right, cellBounds.Top, cellBounds.Right, cellBounds.Bottom);
                e.Graphics.DrawLine(dataGridViewHeaderPen, cellBounds.Left, cellBounds.Bottom, cellBounds.Right, cellBounds.Bottom);
                // Stops the grid from drawing its own header border over these lines.
                e.Handled = true;
            }
        }

        private void dgvVideoFiles_MouseDown(object sender, MouseEventArgs e) {
            //未选中任一项
            var idx = dgvVideoFiles.GetRowIndexAt(e.Y);
            // A negative index means no row lies under the pointer, so a click on empty grid space
            // ends any open edit and clears the selection. A right click on a row that is already
            // selected keeps the whole selection, so the context menu acts on all of it.
            if (idx < 0) {
                dgvVideoFiles.EndEdit();
                DeselectAllItems();
                return;
            }

            //右键菜单
            if (e.Button == MouseButtons.Right && idx < dgvVideoFiles.Rows.Count && !dgvVideoFiles.Rows[idx].Selected) {
                //右键点击未选中的项，清除所有选中
                DeselectAllItems();
                //重新选择点击的项
                dgvVideoFiles.Rows[idx].Selected = true;
            }
        }

        /// <summary>
        /// Play, rename, share and delete need a selection; select all needs at least one row.
        /// </summary>
        private void tsFileListMenu_Opening(object sender, CancelEventArgs e) {
            ctxMenuPlay.Enabled = ctxMenuRename.Enabled = ctxMenuShare.Enabled = ctxMenuDelete.Enabled = (dgvVideoFiles.SelectedRows.Count > 0);
            ctxMenuSelectAll.Enabled = dgvVideoFiles.Rows.Count > 0;
        }

        private void BindRecEvents() {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onStopping += OnRecStopping;
            Rec.onStopped += OnRecStopped;
            Rec.onProcessing += OnRecProcessing;
            Rec.onCompleted += OnRecCompleted;
        }

        /// <summary>
        /// Removes the same method groups that BindRecEvents adds. Delegates made from the same
        /// instance method compare equal, so each removal finds its handler.
        /// </summary>
        private void UnBindRecEvents() {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onStopping -= OnRecStopping;
            Rec.onStopped -= OnRecStopped;
            Rec.onProcessing -= OnRecProcessing;
            Rec.onCompleted -= OnRecCompleted;
        }

        /// <summary>
        /// Webcam recordings start in WebcamRecordForm, so LastRecord is taken from there.
        /// Repeating it reopens that form.
        /// </summary>
        private void BindSecondLevelRecordEvents() {
            // A lambda on a static event. Only a non-null Record replaces LastRecord, so a start
            // without a record keeps the previous one for repeating.
            WebcamRecordForm.OnRecordStarted += (a, b) => {
                if (WebcamRecordForm.Record != null) {
                    LastRecord = WebcamRecordForm.Record;
                }
            };
        }

        /// <summary>
        /// Switches the button to Stop and enables it again after DoRecord disabled it, so the next
        /// click on it stops the capture.
        /// </summary>
        private void OnRecStart(string identify) {
            log.InfoFormat("OnRecStart, {0}.", identify);

            Action act = () => {
                SetStartButtonStyle(StartButtonStyle.Stop);
                tsBtnStartRecord.Enabled = true;
            };

            this.SafeInvokeCallback(act);
        }

        /// <summary>
        /// The button returns to Start only when a record can be repeated, otherwise to Record.
        /// ShowRecErrorMessage shows a dialog only for the free-space error; other codes are only
        /// logged here.
        /// </summary>
        private void OnRecError(string identify, enumErrorCode erroCode, string message) {
            log.ErrorFormat("Rec error: {0}, {1}, {2}.", identify, erroCode.ToString(), message);
            this.SafeInvokeCallback(() => {
                //保持上次录制的按钮状态
                SetStartButtonStyle(LastRecord == null ? StartButtonStyle.Record : StartButtonStyle.Start);
                tsBtnStartRecord.Enabled = true;
                ShowRecErrorMessage(erroCode, message);
            });
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond) {
            log.InfoFormat("OnRecStopping, {0}, {1}, {2}, {3}.", sessionID, stopType.ToString(), outputFile, millisecond);


            this.SafeInvokeCallback(() => {
                // Disabled while the output is finalized. OnRecStopped and OnRecCompleted enable
                // it again.
                tsBtnStartRecord.Enabled = false;

                //创建列表内容，用于显示录制合并的百分比
                CreateNewFile(outputFile);
            });
        }

        private void OnRecStopped(string identify, enumRecStopType stopType, string outputFile) {
            log.InfoFormat("OnRecStopped, {0}, {1}, {2}.", identify, stopType.ToString(), outputFile);

            this.SafeBeginInvokeCallback(() => {
                SetStartButtonStyle(LastRecord == null ? StartButtonStyle.Record : StartButtonStyle.Start);
                tsBtnStartRecord.Enabled = true;
            });
        }

        /// <summary>
        /// Builds a throwaway RecordAVFile only to carry the path and progress text. UpdateFile
        /// with onlyOnUI true finds the placeholder row by FullPath and changes only its cells,
        /// leaving the stored entry untouched.
        /// </summary>
        private void OnRecProcessing(string identify, int percent, string videoFile, string audioFile, string outputFile) {
            log.DebugFormat("OnRecProcessing, {0}, {1}, {2}, {3}, {4}.", identify, percent, videoFile, audioFile, outputFile);

            if (string.IsNullOrEmpty(outputFile)) {
                log.ErrorFormat("OnRecProcessing got empty output file path.");
                return;
            }

            // An empty FileName is treated as a path that could not be used, and the progress
            // update is dropped.
            var fileInfo = new RecordAVFile(outputFile);
            if (fileInfo.FileName == "") {
                log.ErrorFormat("OnRecProcessing got wrong file name, full path: {0}.", outputFile);
                return;
            }

            // Both the size and the duration cells show the progress text, e.g. "<RecordProcessing
            // text> 40%".
            fileInfo.Size = string.Format("{0} {1}%", LangEx.Get("RecordProcessing"), percent);
            fileInfo.Duration = string.Format("{0} {1}%", LangEx.Get("RecordProcessing"), percent);

            this.SafeInvokeCallback(() => {
                UpdateFile(fileInfo, true);
            });
        }

        /// <summary>
        /// mi carries the final path, size and duration. With a null mi the method returns at once,
        /// and the placeholder row keeps its last progress text.
        /// </summary>
        private void OnRecCompleted(string identify, MediaInfo mi) {
            log.InfoFormat("OnRecCompleted, {0}.", identify);

            if (mi == null) {
                return;
            }

            var fileInfo = new RecordAVFile(mi.FileName);
            if (fileInfo.FileName == "") {
                log.Error("OnRecCompleted got wrong file name, full path is empty.");
                return;
            }
            // Setting CanOperate to true unlocks play, rename, delete and share for the row once
            // UpdateFile copies it into the stored entry.
            fileInfo.Size = mi.SizeString;
            fileInfo.Duration = mi.DurationString;
            fileInfo.CanOperate = true;

            // The start button is enabled again only when no other recording has begun in the
            // meantime.
            this.SafeInvokeCallback(() => {
                if (!RecordProcessor.IsRecording) {
                    tsBtnStartRecord.Enabled = true;
                }

                UpdateFile(fileInfo, false);
            });

            // Persists the finished entry, with its real size and duration.
            lock (fileListMutexObj) {
                VidoeFileMgr.SaveFileInfo(videoFileList);
            }
        }

        /// <summary>
        /// Only the not-enough-free-space code opens a dialog; every other code falls through to
        /// the default branch and shows nothing.
        /// </summary>
        private void ShowRecErrorMessage(enumErrorCode erroCode, string message) {
            switch (erroCode) {
            case enumErrorCode.ENUM_ERROR_NOT_ENOUGH_FREE_SPACE: {
                    // Substitutes the first character of message for "[#part#]"; an empty or null
                    // message substitutes nothing.
                    var errMsg = LangEx.Get("NotEnoughSpace").Replace("[#part#]", string.IsNullOrEmpty(message) ? "" : message.Substring(0, 1));
                    // Example: with message "Dxyz" the placeholder becomes "D"; with an empty
                    // message it becomes an empty string.
                    MessageBoxForm.Show(this, errMsg, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                break;
            default:
                break;
            }
        }

        private void SetFonts() {
            this.Font = Fonts.Font12;
        }

        /// <summary>
        /// Recurses into submenus. Only ToolStripMenuItem entries are styled, so separators keep
        /// their look. Hover colouring is done through MouseEnter and MouseLeave handlers.
        /// </summary>
        private void SetDropdownItemsFont(ToolStripItemCollection dropDownItems)
        {
            if (dropDownItems == null) {
                return;
            }

            foreach (ToolStripItem ddi in dropDownItems) {
                if (ddi is ToolStripMenuItem) {
                    var ddim = ddi as ToolStripMenuItem;
                    ddi.Font = Fonts.Font12;
                    ddi.ForeColor = menuItemForeColorNormal;
                    // The lambdas capture ddi, the foreach variable, which is a fresh variable on
                    // each pass in C# 5 and later, so each handler recolours only its own item.
                    ddi.MouseEnter += (a, b) => ddi.ForeColor = menuItemForeColorMouseOver;
                    ddi.MouseLeave += (a, b) => ddi.ForeColor = menuItemForeColorNormal;
                    if (ddim.HasDropDownItems) {
                        SetDropdownItemsFont(ddim.DropDownItems);
                    }
                }
            }
        }

        private void SetFileListMenuFont() {
            tsFileListMenu.Font = Fonts.Font12;
            SetDropdownItemsFont(tsFileListMenu.Items);
        }

        private void LoadScreens() {
            tsmiFullScreen.DropDownItems.Clear();

            // With a single screen the full-screen item gets no submenu. The primary screen starts
            // out checked.
            if (Screen.AllScreens.Length == 1) {
                return;
            }

            // Items are numbered from 1 in Screen.AllScreens order. Tag keeps the Screen for
            // OnScreenItemClicked, and only the primary screen gets the extra label and a log
            // line.
            for (int i = 0; i < Screen.AllScreens.Length; i++) {
                var sc = Screen.AllScreens[i];
                var tsmi = new ToolStripMenuItemEx();
                tsmi.Tag = sc;
                if (sc.Primary) {
                    tsmi.Checked = true;
                    tsmi.Text = string.Format("{0}{1}({2})", LangEx.Get("Screen"), i + 1, LangEx.Get("PrimaryScreen"));
                    log.InfoFormat("Screen {0} add, {1}.", i + 1, sc.DeviceName);
                } else {
                    tsmi.Text = string.Format("{0}{1}", LangEx.Get("Screen"), i + 1);
                }

                tsmi.Click += OnScreenItemClicked;
                tsmiFullScreen.DropDownItems.Add(tsmi);
            }
        }

        private void LoadPresetSizes() {
            tsmiAroundMouse.DropDownItems.Clear();

            foreach (var preset in RecordEnv.PresetRegions) {
                var tsmi = new ToolStripMenuItemEx();
                tsmi.Text = preset;
                tsmi.Image = Resources.blank_transparent;//空白图片来占位
                // Tag holds the preset key that GetPresetRegionSize reads.
                tsmi.Tag = preset;
                tsmiAroundMouse.DropDownItems.Add(tsmi);
                tsmi.Click += OnPresetItemClicked;
            }
        }

        /// <summary>
        /// Each item's Text is the format string itself. OnAudioFormatClicked and
        /// tsmiOnlyAudio_Click copy it into RecordEnv.UsingAudioFormat, and RecordAudio uses it for
        /// the output extension, so these texts are not localized.
        /// </summary>
        private void LoadAudioFormats() {
            tsmiOnlyAudio.DropDownItems.Clear();

            foreach (var format in RecordEnv.AudioFormats) {
                var tsmi = new ToolStripMenuItemEx();
                tsmi.Text = format;
                tsmi.Image = Resources.blank_transparent;//空白图片来占位
                tsmiOnlyAudio.DropDownItems.Add(tsmi);
                tsmi.Click += OnAudioFormatClicked;
            }
        }

        /// <summary>
        /// Checks mirror RecordEnv.UsingAudioInput. With checkDevice, entries are disabled when
        /// their device or input is missing. A saved choice that became disabled falls back to NONE
        /// in AppConfig.
        /// </summary>
        private void UpdateAudioInput(bool checkDevice = false) {
            // Each entry is checked only when it matches the current input. The audio-only item
            // needs some input other than NONE.
            tsmiAudioNone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.AUDIO_INPUT_NONE;
            tsmiSysSound.Checked = RecordEnv.UsingAudioInput == enumAudioInput.AUDIO_INPUT_SYSSOUND;
            tsmiMicrophone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.AUDIO_INPUT_MICROPHONE;
            tsmiSysSoundMicrophone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.AUDIO_INPUT_SYSSOUND_MICROPHONE;
            tsmiOnlyAudio.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.AUDIO_INPUT_NONE;

            if (!checkDevice) {
                return;
            }

            // AudioInputs lists input names as strings, which are compared below with the enum
            // names from ToString.
            var inputs = new List<string>();
            inputs.AddRange(RecordEnv.AudioInputs);
            // The NONE entry depends only on being listed; it needs no device.
            tsmiAudioNone.Enabled = inputs.Contains(enumAudioInput.AUDIO_INPUT_NONE.ToString());
            tsmiSysSound.Enabled = RecordEnv.HasPlaybackDevice && inputs.Contains(enumAudioInput.AUDIO_INPUT_SYSSOUND.ToString());
            if (!tsmiSysSound.Enabled) {
                // Only a saved choice that matches the disabled entry is reset. Example: with no
                // playback device and SYSSOUND saved, that entry is disabled and unchecked, and
                // NONE becomes the saved and checked input.
                if (AppConfig.RecAudioInput == enumAudioInput.AUDIO_INPUT_SYSSOUND.ToString()) {
                    tsmiSysSound.Checked = false;
                    AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_NONE.ToString();
                    tsmiAudioNone.Checked = true;
                }
            }

            tsmiMicrophone.Enabled = RecordEnv.HasRecordingDevice && inputs.Contains(enumAudioInput.AUDIO_INPUT_MICROPHONE.ToString());
            if (!tsmiMicrophone.Enabled) {
                if (AppConfig.RecAudioInput == enumAudioInput.AUDIO_INPUT_MICROPHONE.ToString()) {
                    tsmiMicrophone.Checked = false;
                    AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_NONE.ToString();
                    tsmiAudioNone.Checked = true;
                }
            }

            // The combined input needs both a playback and a recording device, as well as being
            // listed.
            tsmiSysSoundMicrophone.Enabled = RecordEnv.HasPlaybackDevice && RecordEnv.HasRecordingDevice && inputs.Contains(enumAudioInput.AUDIO_INPUT_SYSSOUND_MICROPHONE.ToString());
            if (!tsmiSysSoundMicrophone.Enabled) {
                if (AppConfig.RecAudioInput == enumAudioInput.AUDIO_INPUT_SYSSOUND_MICROPHONE.ToString()) {
                    tsmiSysSoundMicrophone.Checked = false;
                    AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_NONE.ToString();
                    tsmiAudioNone.Checked = true;
                }
            }

            // Recomputed after any fallback to NONE above, which would have to disable audio-only
            // recording.
            tsmiOnlyAudio.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.AUDIO_INPUT_NONE;
        }

        private void BindOperButtonEvents() {
            ibtnShare.Click += (a, b) => {
                // The menu opens upward and to the right of the button's top-left corner, because
                // the button bar is docked at the bottom of the control.
                shareMenu.Show(ibtnShare.PointToScreen(Point.Empty), ToolStripDropDownDirection.AboveRight);
            };
            ibtnDelete.Click += (a, b) => DeleteSelectedItems();
            ibtnPlay.Click += (a, b) => PlaySelectedItem();
            ibtnOpenFolder.Click += (a, b) => OpenFolderSelectedItem();
            ibtnVideoEdit.Click += (a, b) => VideoEditSelectedItem();
        }

        /// <summary>
        /// The context menu calls the same actions as the bottom buttons, so both paths behave
        /// alike.
        /// </summary>
        private void BindContextMenuEvents() {
            ctxMenuPlay.Click += (a, b) => PlaySelectedItem();
            ctxMenuRename.Click += (a, b) => RenameSelectedItem();
            ctxMenuSelectAll.Click += (a, b) => SelectedAllItems();
            ctxMenuDelete.Click += (a, b) => DeleteSelectedItems();
            ctxMenuOpenFolder.Click += (a, b) => OpenFolderSelectedItem();
            ctxMenuVideoEdit.Click += (a, b) => VideoEditSelectedItem();            
        }

        /// <summary>
        /// e.KeyData includes the modifier keys, so Delete and Shift+Delete are separate cases, and
        /// both delete. Ctrl+A selects every row.
        /// </summary>
        private void BindDgvHotkeyEvents() {
            dgvVideoFiles.HotKeyEvent += (sender, e) => {
                switch (e.KeyData) {
                case Keys.Delete:
                    DeleteSelectedItems();
                    break;
                case Keys.F2:
                    RenameSelectedItem();
                    break;
                case Keys.A | Keys.Control:
                    SelectedAllItems();
                    break;
                case Keys.Delete | Keys.Shift:
                    DeleteSelectedItems();
                    break;
                default:
                    break;
                }
            };
        }

        private void BindShareEvents() {
            // The item's Tag, such as "YOUTUBE" or "RECCLOUD", names the share destination. An
            // item without a string Tag passes null.
            tsmiShareYouku.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiShareiQiyi.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);            
            tsmiShareYouTube.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiShareVimeo.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiShareGoogleDrive.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiShareDropbox.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiShareFtp.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiShareShowMore.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileYouku.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileiQiyi.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileYouTube.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileVimeo.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileGoogleDrive.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileDropbox.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileFtp.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
            tsmiFileShowMore.Click += (o, e) => VideoShareSlectedItems((o as ToolStripMenuItem)?.Tag as string);
        }

        /// <summary>
        /// A trial warning is shown but does not stop the click. While recording, this stops.
        /// Otherwise it repeats the last record. The exception is an audio-only last record with
        /// audio input NONE, which has nothing to capture. Without a record to repeat, the type
        /// menu opens instead.
        /// </summary>
        private void tsBtnStartRecord_ButtonClick(object sender, EventArgs e) {
            if (RegisterMgr.HasTrialLimited) {
                RegisterMgr.WarnTrial(null);
            }

            if (RecordProcessor.IsRecording) {
                RecordProcessor.StopRecording();
            } else {
                if (!RecordProcessor.IsRecording && LastRecord != null) {
                    if (LastRecord.RecOptions.RecordType != enumRecType.REC_TYPE_AUDIO || AppConfig.RecAudioInput != enumAudioInput.AUDIO_INPUT_NONE.ToString()) {
                        RepeatLastRecord();
                        return;
                    }
                }

                
                // 63 is the designer height of pnlToolbar, scaled for DPI, so the menu drops just
                // below the toolbar.
                var pt = new Point(tsBtnStartRecord.Left, DpiProcessor.GetScaledValue(63, ScaleXY.Y));
                // PointToScreen turns the control-relative point into screen coordinates, so the
                // menu follows the control wherever its window sits.
                recordMenuStrip.Show(this.PointToScreen(pt));
            }
        }

        private void tsmiRegion_Click(object sender, EventArgs e) {
            RecordRegion();
        }

        /// <summary>
        /// A click on the parent item passes no device, so screenDevice stays empty. A particular
        /// screen is chosen through OnScreenItemClicked.
        /// </summary>
        private void tsmiFullScreen_Click(object sender, EventArgs e) {
            RecordFullscreen();
        }

        private void tsmiWebCamera_Click(object sender, EventArgs e) {
            RecordWebcam();
        }

        /// <summary>
        /// Records around the mouse with the checked preset. If none is checked the size stays
        /// Size.Empty and nothing starts.
        /// </summary>
        private void tsmiAroundMouse_Click(object sender, EventArgs e) {
            Size size = Size.Empty;
            foreach (var obj in tsmiAroundMouse.DropDownItems) {
                // The cast chain turns entries that are not menu items, such as separators, into
                // null, so the loop skips them.
                var tsmi = (obj as ToolStripItem) as ToolStripMenuItem;
                if (tsmi != null && tsmi.Checked) {
                    size = RecordEnv.GetPresetRegionSize(tsmi.Tag as string);
                    break;
                }
            }

            if (size != Size.Empty) {
                RecordAroundMouse(size);
            }
        }

        /// <summary>
        /// Records audio with the checked format. If no format is checked, nothing starts.
        /// </summary>
        private void tsmiOnlyAudio_Click(object sender, EventArgs e) {
            var selected = false;
            foreach (var obj in tsmiOnlyAudio.DropDownItems) {
                var tsmi = (obj as ToolStripItem) as ToolStripMenuItem;
                if (tsmi != null && tsmi.Checked) {
                    // The format is stored here even if RecordAudio then starts nothing because
                    // the audio input is NONE.
                    RecordEnv.UsingAudioFormat = tsmi.Text;
                    selected = true;
                    break;
                }
            }

            if (selected) {
                RecordAudio();
            }
        }

        private void tsbtnScreenShot_Click(object sender, EventArgs e) {
            CaptureShiftClick();
        }

        /// <summary>
        /// Each audio input click saves the choice in AppConfig, then calls UpdateAudioInput
        /// without the device check to refresh the checks and the audio-only item.
        /// </summary>
        private void tsmiAudioNone_Click(object sender, EventArgs e) {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_NONE.ToString();
            UpdateAudioInput();
        }

        private void tsmiSysSound_Click(object sender, EventArgs e) {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_SYSSOUND.ToString();
            UpdateAudioInput();
        }

        private void tsmiMicrophone_Click(object sender, EventArgs e) {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_MICROPHONE.ToString();
            UpdateAudioInput();
        }

        private void tsmiSysSoundMicrophone_Click(object sender, EventArgs e) {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_SYSSOUND_MICROPHONE.ToString();
            UpdateAudioInput();
        }

        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            // Modal, with this control as owner, so CenterParent places the dialog over the owning
            // window.
            var settingForm = new AudioSettingForm()
            {
                StartPosition = FormStartPosition.CenterParent
            };
            settingForm.ShowDialog(this);
        }

        /// <summary>
        /// Leaves the clicked screen as the only checked one, then records that screen by its
        /// DeviceName. Items without a Screen in Tag are ignored.
        /// </summary>
        private void OnScreenItemClicked(object sender, EventArgs e) {
            var tsmiScreen = sender as ToolStripMenuItem;
            if (tsmiScreen == null) {
                return;
            }

            foreach (var obj in tsmiFullScreen.DropDownItems) {
                var item = (obj as ToolStripItem) as ToolStripMenuItem;
                if (item != null) {
                    item.Checked = item == tsmiScreen;
                }
            }

            var sc = tsmiScreen.Tag as Screen;
            if (sc != null) {
                RecordFullscreen(sc.DeviceName);
            }
        }

        /// <summary>
        /// Leaves the clicked preset as the only checked one, so a later click on the parent item
        /// reuses it.
        /// </summary>
        private void OnPresetItemClicked(object sender, EventArgs e) {
            var tsmiPreset = sender as ToolStripMenuItem;
            if (tsmiPreset == null) {
                return;
            }

            foreach (var obj in tsmiAroundMouse.DropDownItems) {
                var preset = (obj as ToolStripItem) as ToolStripMenuItem;
                if (preset != null) {
                    preset.Checked = preset == sender;
                }
            }

            var key = tsmiPreset.Tag as string;
            if (key != null) {
                // Size.Empty means the key yielded no size; in that case nothing starts.
                Size size = RecordEnv.GetPresetRegionSize(key);
                if (size != Size.Empty) {
                    RecordAroundMouse(size);
                }
            }
        }

        /// <summary>
        /// Same single-check rule as the preset items. The clicked item's text becomes the format
        /// that RecordAudio uses.
        /// </summary>
        private void OnAudioFormatClicked(object sender, EventArgs e) {
            var ar = sender as ToolStripMenuItem;
            if (ar == null) {
                return;
            }

            foreach (var obj in tsmiOnlyAudio.DropDownItems) {
                var format = (obj as ToolStripItem) as ToolStripMenuItem;
                if (format != null) {
                    format.Checked = format == sender;
                }
            }

            RecordEnv.UsingAudioFormat = ar.Text;

            RecordAudio();
        }

        /// <summary>
        /// PreRecording runs before region selection. A zero width or height means the selection
        /// was cancelled, so windows are restored. The form is shown again only if it was visible
        /// before.
        /// </summary>
        private void RecordRegion() {
            // The same guard opens each Record* helper: nothing new starts while a capture is
            // running.
            if (RecordProcessor.IsRecording) { return; }

            // Read before PreRecording and the region selection run, and used after a cancel to
            // decide whether to show the form again.
            var lastVisible = this.Visible;
            RecordProcessor.PreRecording();
            var rc = CaptureRegionProcessor.SelectScreenRegion(parent, true);
            if (rc.Width == 0 || rc.Height == 0) {
                FormShowProcessor.ResotreAllSelfWindows(false, false);
                if (lastVisible) {
                    RecordViewControl.ShowForm();
                }
                return;
            }

            // Region captures use REC_TYPE_VIDEO. RepeatLastRecord and OnLastRecordChanged match
            // on that type to treat the record as a region.
            var rec = RecordFactory.CreateRecord(enumRecType.REC_TYPE_VIDEO);
            rec.RecOptions.RecordRect = rc;
            // An empty argument asks for a default name for video output; RecordAudio passes the
            // audio format instead.
            rec.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
            rec.FileFormat = AppConfig.RecVideoFileFormat;

            DoRecord(rec);
        }

        /// <summary>
        /// An empty screenDevice is passed when no screen is chosen. The rect is the screen that
        /// hosts this control.
        /// </summary>
        private void RecordFullscreen(string screenDevice = "") {
            if (RecordProcessor.IsRecording) { return; }

            RecordProcessor.PreRecording();
            var rec = RecordFactory.CreateRecord(enumRecType.REC_TYPE_FULLSCREEN);
            rec.FileFormat = AppConfig.RecVideoFileFormat;
            rec.ScreenDevice = screenDevice;
            rec.RecOptions.RecordRect = Screen.FromHandle(this.Handle).Bounds;
            rec.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
            DoRecord(rec);
        }

        /// <summary>
        /// Both sides must be positive. The rect starts at Point.Empty and carries only the preset
        /// size.
        /// </summary>
        private void RecordAroundMouse(Size size) {
            if (RecordProcessor.IsRecording) { return; }

            if (size.Width > 0 && size.Height > 0) {
                RecordProcessor.PreRecording();
                var rec = RecordFactory.CreateRecord(enumRecType.REC_TYPE_RECT);
                rec.RecOptions.RecordRect = new Rectangle(Point.Empty, size);
                rec.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                rec.FileFormat = AppConfig.RecVideoFileFormat;
                DoRecord(rec);
            }
        }

        private void RecordWebcam() {
            if (RecordProcessor.IsRecording) { return; }

            // Webcam capture starts inside WebcamRecordForm, not through DoRecord, and LastRecord
            // is updated from its OnRecordStarted event.
            WebcamRecordForm.ShowForm();
        }

        /// <summary>
        /// Nothing starts while audio input is NONE. The output name's extension comes from the
        /// chosen audio format.
        /// </summary>
        private void RecordAudio() {
            if (RecordProcessor.IsRecording) { return; }

            if (RecordEnv.UsingAudioInput == enumAudioInput.AUDIO_INPUT_NONE) {
                return;
            }

            var rec = RecordFactory.CreateRecord(enumRecType.REC_TYPE_AUDIO);
            // The format is stored on the record so that repeating it later can still read it,
            // while the output name is built from the same format.
            rec.RecOptions.AudioFormat = RecordEnv.UsingAudioFormat;
            rec.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName(rec.RecOptions.AudioFormat);
            rec.FileFormat = AppConfig.RecVideoFileFormat;
            DoRecord(rec);
        }

        /// <summary>
        /// The start button stays disabled while starting, so a second click cannot start twice.
        /// OnRecStart enables it again. LastRecord is set only when StartRecording succeeds, and on
        /// failure the button is re-enabled at once.
        /// </summary>
        private void DoRecord(IRecord record) {
            if (record == null) {
                return;
            }

            tsBtnStartRecord.Enabled = false;
            // StartRecording returns whether the start was accepted. The recorder's onStart event
            // later switches the button to Stop through OnRecStart.
            if (RecordProcessor.StartRecording(record)) {
                this.LastRecord = record;
            } else {
                tsBtnStartRecord.Enabled = true;
            }
        }

        /// <summary>
        /// The same IRecord object is reused, so each repeat needs a fresh output file name or it
        /// would target the previous file.
        /// </summary>
        private void RepeatLastRecord() {
            if (LastRecord != null) {
                switch (LastRecord.RecOptions.RecordType) {
                // Webcam repeats go through the form again rather than reusing the stored record.
                case enumRecType.REC_TYPE_WEBCAM:
                    RecordWebcam();
                    break;
                case enumRecType.REC_TYPE_AUDIO:
                    // The extension follows the audio format selected now, not the one used last
                    // time.
                    LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName(RecordEnv.UsingAudioFormat);
                    DoRecord(LastRecord);
                    break;
                case enumRecType.REC_TYPE_VIDEO:
                    LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                    // A saved region is reused only while it still lies inside the screen hosting
                    // this control. Otherwise the user picks a new region.
                    if (Screen.FromHandle(Handle).Bounds.Contains(LastRecord.RecOptions.RecordRect)) {
                        RecordProcessor.PreRecording();
                        DoRecord(LastRecord);
                    } else {
                        RecordRegion();
                    }
                    break;
                // Around-mouse and full-screen repeats reuse the stored rect without checking it
                // against the current screen.
                case enumRecType.REC_TYPE_RECT:
                case enumRecType.REC_TYPE_FULLSCREEN:
                    LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                    RecordProcessor.PreRecording();
                    DoRecord(LastRecord);
                    break;
                // Any other type gets a new output name and restarts without PreRecording.
                default:
                    LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                    DoRecord(LastRecord);
                    break;
                }
            }
        }

        private void UploadSelectedItems() {
        }

        /// <summary>
        /// Only finished files (CanOperate) are collected, so a row still being processed survives.
        /// Paths are taken before RemoveFiles shifts the indexes. The disk-delete choice is
        /// remembered in AppConfig for next time.
        /// </summary>
        private void DeleteSelectedItems() {
            var filePaths = new List<string>();
            var fileIndexes = new List<int>();
            lock (fileListMutexObj) {
                foreach (DataGridViewRow r in dgvVideoFiles.SelectedRows) {
                    RecordAVFile file = null;
                    if (r.Index >= 0 && r.Index < videoFileList.Count) {
                        file = videoFileList[r.Index];
                    }

                    if (file != null && file.CanOperate) {
                        filePaths.Add(videoFileList[r.Index].FullPath);
                        fileIndexes.Add(r.Index);
                    }
                }
            }

            if (fileIndexes.Count == 0) {
                return;
            }

            var boolDel = AppConfig.RecDeleteFromDisk;
            // boolDel is passed by ref: the dialog's check box starts from the saved setting, and
            // the user's choice is written back. Anything but OK cancels the whole delete.
            if (MessageBoxFormNew.Show( this, LangEx.Get("RecordDeleteTip"), LangEx.Get("ImageEditorMenuDelete"), LangEx.Get("DeleteFromDisk"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, true, ref boolDel) != DialogResult.OK) {
                return;
            }

            AppConfig.RecDeleteFromDisk = boolDel;
            RemoveFiles(fileIndexes);
            // The rows are gone before the files are deleted from disk.
            if (boolDel) {
                VidoeFileMgr.DeleteFiles(filePaths);
            }
        }

        /// <summary>
        /// Removes the selected rows from the list and saves it, with a yes/no confirmation. Unlike
        /// DeleteSelectedItems it offers no disk option and does not skip unfinished rows.
        /// </summary>
        private void RemoveSelectedItems() {
            var fileIndexes = new List<int>();
            foreach (DataGridViewRow r in dgvVideoFiles.SelectedRows) {
                fileIndexes.Add(r.Index);
            }

            if (fileIndexes.Count == 0) {
                return;
            }

            if (MessageBoxForm.Show(this, LangEx.Get("RecordRemoveTip"), LangEx.Get("CommConfirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
                return;
            }

            RemoveFiles(fileIndexes);
        }

        /// <summary>
        /// Edits the first column of the last selected row. It fills in FileTitle so the extension
        /// is not part of the editable text.
        /// </summary>
        private void RenameSelectedItem() {
            if (dgvVideoFiles.SelectedRows.Count == 0) {
                return;
            }

            var file = GetLastSelectedFile();
            if (file == null || !file.CanOperate) {
                return;
            }

            // The same last selected row that GetLastSelectedFile reads, so the cell being edited
            // belongs to file.
            var row = dgvVideoFiles.SelectedRows[dgvVideoFiles.SelectedRows.Count - 1];
            var cell = row.Cells[0];
            cell.ReadOnly = false;
            dgvVideoFiles.CurrentCell = cell;
            dgvVideoFiles.CurrentCell.Value = file.FileTitle;
            // With true, BeginEdit selects all of the text in the editor, so typing replaces the
            // title.
            dgvVideoFiles.BeginEdit(true);
        }

        private void PlaySelectedItem() {
            if (dgvVideoFiles.SelectedRows.Count == 0) {
                return;
            }

            // The last entry of SelectedRows is used, so with several rows selected only one file
            // plays.
            var row = dgvVideoFiles.SelectedRows[dgvVideoFiles.SelectedRows.Count - 1];
            PlayItem(row.Index);
        }

        private void PlayItem(int index) {
            RecordAVFile file = null;
            lock (fileListMutexObj) {
                if (index >= 0 && index < videoFileList.Count) {
                    file = videoFileList[index];
                }
            }
            // Rows still being processed do nothing on play.
            if (file == null || !file.CanOperate)
            {
                return;
            }

            // Exists is checked at play time, so a file removed from disk outside the app shows
            // the not-found message instead of playing.
            if (file.Exists) {
                VidoeFileMgr.PlayFile(file);
            } else {
                MessageBoxForm.Show(string.Format("{0}\n{1}", LangEx.Get("RecordFileNotFound"), file.FullPath), 
                    LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With no selection this opens the auto-save folder instead.
        /// </summary>
        private void OpenFolderSelectedItem()  {
            if (dgvVideoFiles.SelectedRows.Count == 0) {
                FileDirectoryProcessor.OpenDirectory(AppConfig.OutputAutoSaveDir, "");
                return;
            }

            var file = GetLastSelectedFile();
            if (file != null) {
                // An empty Directory is treated the same as a missing file.
                if (file.Exists && file.Directory != "") {
                    FileDirectoryProcessor.OpenDirectory(file.Directory, file.FullPath);
                } else {
                    MessageBoxForm.Show(string.Format("{0}:\n{1}", LangEx.Get("RecordFileNotFound"), file.FullPath), 
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void VideoConvertSelectedItem() {
            var file = GetLastSelectedFile();
            if (file == null) {
                return;
            }

            if (!file.Exists) {
                MessageBoxForm.Show(string.Format("{0}:\n{1}", LangEx.Get("RecordFileNotFound"), file.FullPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var videoPath = Convert.ToBase64String(Encoding.UTF8.GetBytes(file.FullPath));
            // The full path is UTF-8 encoded and then Base64 encoded into the file query value.
            // Example: "C:\a.mp4" becomes "QzpcYS5tcDQ=".
            FileManager.OpenWebUrl(string.Format("{0}?action=convert&file={1}", Urls.VideoConverterStudio, Convert.ToBase64String(Encoding.UTF8.GetBytes(file.FullPath))));
        }

        /// <summary>
        /// Opens the editor URL without passing any selected file, which is why the button stays
        /// enabled without a selection.
        /// </summary>
        private void VideoEditSelectedItem() {
            FileManager.OpenWebUrl(Urls.VideoEditor);
        }

        /// <summary>
        /// Reached from Ctrl+A and from the context menu; each row is marked selected in turn.
        /// </summary>
        private void SelectedAllItems() {
            foreach (DataGridViewRow row in dgvVideoFiles.Rows) {
                row.Selected = true;
            }
        }

        private void DeselectAllItems() {
            dgvVideoFiles.ClearSelection();
        }

        private void VideoShareSlectedItems(string dst) {

            var file = GetLastSelectedFile();
            if (!file.Exists) {
                MessageBoxForm.Show(string.Format("{0}:\n{1}", LangEx.Get("RecordFileNotFound"), file.FullPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only finished rows are passed to UploadHelper, together with the destination name
            // from the menu item's Tag and the form that hosts this control.
            if (file != null && file.CanOperate) {
                UploadHelper.UploadRecordAVFile(this.FindForm(), file, dst);
            }
        }

        /// <summary>
        /// Builds the placeholder row shown while a recording is merged. CanOperate false keeps
        /// play, rename, delete and share away from it until OnRecCompleted marks it finished.
        /// </summary>
        private void CreateNewFile(string outputFile) {
            try {
                var fileFullPath = outputFile;
                var file = new RecordAVFile(fileFullPath);
                if (file.FileName == "") {
                    log.ErrorFormat("OnRecStopped got wrong file name, full path: {0}.", fileFullPath);
                    return;
                }

                // Starts at 0 percent; OnRecProcessing rewrites these cells in the grid as
                // progress arrives.
                file.Size = string.Format("{0} 0%", LangEx.Get("RecordProcessing"));
                file.Duration = string.Format("{0} 0%", LangEx.Get("RecordProcessing"));
                file.CanOperate = false;
                AddFile(file, true);
            } catch (Exception e) {
                // An exception while building the row is logged and not rethrown, so the recorder
                // callback that led here continues.
                log.ErrorFormat("Error in creating new rec file, {0}.", e.Message);
            }
        }

        /// <summary>
        /// New files go to the top of both the list and the grid, keeping their indexes aligned.
        /// The new row becomes the only selection.
        /// </summary>
        private void AddFile(RecordAVFile file, bool autoSelect) {
            if (file == null) {
                log.Debug("Null file got while adding");
                return;
            }

            log.DebugFormat("Adding file: {0}.", file.FullPath);

            lock (fileListMutexObj) {
                // Inserted under the lock before the grid row is added, so until AddFileToListCtrl
                // returns the list holds one more entry than the grid.
                videoFileList.Insert(0, file);
            }
            AddFileToListCtrl(file, 0);
            // Every existing row moves down by one, so striping is redone from row 0.
            RefreshFileListCtrlRowStyles(0);

            if (dgvVideoFiles.Rows.Count > 0) {
                dgvVideoFiles.ClearSelection();
                dgvVideoFiles.Rows[0].Selected = true;
            }
        }

        private void AddFileToListCtrl(RecordAVFile file, int index) {
            // index may equal Rows.Count, which appends; anything past that is ignored.
            if (file == null || index < 0 || index > dgvVideoFiles.Rows.Count) {
                return;
            }

            // CreateCells builds one cell for each grid column before the row is inserted.
            var newRow = new DataGridViewRecFileRow();
            newRow.CreateCells(this.dgvVideoFiles);
            // A row made here does not come from the RowTemplate, so its cells take its read-only state: only Rename opens one.
            foreach (DataGridViewCell cell in newRow.Cells) {
                cell.ReadOnly = true;
            }

            newRow.RecFile = file;

            dgvVideoFiles.Rows.Insert(index, newRow);

            for (int rowsAdd = index; rowsAdd < dgvVideoFiles.RowCount; rowsAdd++) {
                dgvVideoFiles.SetRowStyle(index);
            }
        }

        private void UpdateFile(RecordAVFile newFile, bool onlyOnUI) {
            if (newFile == null) {
                return;
            }

            // Finds the row by FullPath. If the placeholder from CreateNewFile is missing, idx
            // stays -1 and nothing changes.
            int idx = -1;
            lock (fileListMutexObj) {
                for (int i = 0; i < videoFileList.Count; i++) {
                    var file = videoFileList[i];
                    // Plain string equality on FullPath, so every recorder event has to report the
                    // same path text for the placeholder row to be found.
                    if (file != null && file.FullPath == newFile.FullPath) {
                        idx = i;

                        // For progress updates the stored entry keeps its placeholder values and
                        // only the grid cells change. The finished size, duration and CanOperate
                        // are copied in only when onlyOnUI is false.
                        if (onlyOnUI) {
                            break;
                        }

                        file.Size = newFile.Size;
                        file.Duration = newFile.Duration;
                        file.CanOperate = newFile.CanOperate;
                        break;
                    }
                }
            }

            if (idx >= 0 && idx < dgvVideoFiles.Rows.Count) {
                var row = dgvVideoFiles.Rows[idx];
                // Cells 2 and 3 are colDuration and colSize, in the order the columns are added in
                // InitializeComponent. Reordering the columns breaks this.
                if (row.Cells.Count > 3) {
                    row.Cells[0].ToolTipText = newFile.FullPath;
                    row.Cells[2].Value = newFile.Duration;
                    row.Cells[3].Value = newFile.Size;
                }
            }
        }

        //从指定行开始设置斑马线
        private void RefreshFileListCtrlRowStyles(int startRowIndex) {
            // Example: after an insert at row 0 in a four-row grid, rows 0 to 3 are restyled.
            for (int rowsAdd = startRowIndex; rowsAdd < dgvVideoFiles.RowCount; rowsAdd++) {
                dgvVideoFiles.SetRowStyle(rowsAdd);
            }
        }

        /// <summary>
        /// The list is copied under the lock and the grid is filled outside it. Null entries are
        /// skipped.
        /// </summary>
        private void RefreshFileListCtrl() {
            // Hooked before the grid is cleared and refilled, so each row added below triggers
            // dgvVideoFiles_RowsAdd.
            dgvVideoFiles.RowsAdded += dgvVideoFiles_RowsAdd;
            var fileInfoArr = new List<RecordAVFile>();
            lock (fileListMutexObj) {
                fileInfoArr.AddRange(videoFileList);
            }

            dgvVideoFiles.Rows.Clear();
            try {
                int idx = 0;
                foreach (var file in fileInfoArr) {
                    if (file != null) {
                        AddFileToListCtrl(file, idx++);
                    }
                }
            } catch (Exception ex) {
                // An exception stops the fill part way; rows added before it stay in the grid.
                log.ErrorFormat("Failed to add new row form video file info, {0}.", ex.Message);
            }
        }

        private void RemoveFiles(List<int> fileIndexes) {
            if (fileIndexes == null || fileIndexes.Count == 0) {
                return;
            }

            int firstRemovedIndex = videoFileList.Count;
            lock (fileListMutexObj) {
                // Walk from the end so RemoveAt(i) never shifts an index still to be checked. Grid
                // rows are removed in the same step so row i keeps matching videoFileList[i].
                // firstRemovedIndex ends as the smallest removed index. Removing {1, 3} from five
                // entries drops 3, then 1, and leaves firstRemovedIndex at 1. If no index matches,
                // it stays at Count and the restyle below does nothing.
                for (int i = videoFileList.Count - 1; i >= 0; i--) {
                    if (fileIndexes.Contains(i)) {
                        videoFileList.RemoveAt(i);
                        if (i >= 0 && i < dgvVideoFiles.RowCount) {
                            dgvVideoFiles.Rows.RemoveAt(i);
                        }
                        firstRemovedIndex = i;
                    }
                }
            }

            // Zebra striping depends on row position, so every row from the first removed one down
            // is restyled.
            RefreshFileListCtrlRowStyles(firstRemovedIndex);

            lock (fileListMutexObj) {
                // The shortened list is saved once, after all removals.
                VidoeFileMgr.SaveFileInfo(videoFileList);
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or the row index lies outside videoFileList.
        /// </summary>
        private RecordAVFile GetLastSelectedFile() {
            if (dgvVideoFiles.SelectedRows.Count == 0) {
                return null;
            }

            var row = dgvVideoFiles.SelectedRows[dgvVideoFiles.SelectedRows.Count - 1];
            RecordAVFile file = null;
            lock (fileListMutexObj) {
                if (row.Index >= 0 && row.Index < videoFileList.Count) {
                    file = videoFileList[row.Index];
                }
            }

            return file;
        }

        /// <summary>
        /// A null record resets the button to Record. The type menu checks the kind of the last
        /// record.
        /// </summary>
        private void OnLastRecordChanged() {
            if (LastRecord == null) {
                SetStartButtonStyle(StartButtonStyle.Record);
            }

            // Example: after a full-screen capture only tsmiFullScreen is checked; after a webcam
            // start only tsmiWebCamera is.
            tsmiRegion.Checked = LastRecord != null && LastRecord.RecOptions.RecordType == enumRecType.REC_TYPE_VIDEO;
            tsmiFullScreen.Checked = LastRecord != null && LastRecord.RecOptions.RecordType == enumRecType.REC_TYPE_FULLSCREEN;
            tsmiAroundMouse.Checked = LastRecord != null && LastRecord.RecOptions.RecordType == enumRecType.REC_TYPE_RECT;
            tsmiWebCamera.Checked = LastRecord != null && LastRecord.RecOptions.RecordType == enumRecType.REC_TYPE_WEBCAM;
            tsmiOnlyAudio.Checked = LastRecord != null && LastRecord.RecOptions.RecordType == enumRecType.REC_TYPE_AUDIO;
        }

        /// <summary>
        /// Remembered so OnLanguageChanged can redraw the same style in a new language.
        /// </summary>
        private void SetStartButtonStyle(StartButtonStyle style) {
            switch (style) {
            case StartButtonStyle.Start:
                tsBtnStartRecord.SetImages(ResMgr.Table.StartRecord, ResMgr.Table.StartRecordHover, ResMgr.Table.StartRecordDown);
                tsBtnStartRecord.Text = LangEx.Get("RecordStart");
                break;
            case StartButtonStyle.Stop:
                tsBtnStartRecord.SetImages(ResMgr.Table.Stop1, ResMgr.Table.Stop1Hover, ResMgr.Table.Stop1Down);
                tsBtnStartRecord.Text = LangEx.Get("RecordStop");
                break;
            // Every style other than Start and Stop, including Record, takes this branch.
            default:
                tsBtnStartRecord.SetImages(ResMgr.Table.RecordRecord, ResMgr.Table.RecordRecordHover, ResMgr.Table.RecordRecordDown);
                tsBtnStartRecord.Text = LangEx.Get("RecordRecord");
                break;
            }

            this.currentStartButtonStyle = style;
        }

        /// <summary>
        /// Column widths are fixed shares of the grid width, with integer division. At 1000 pixels
        /// that is 520, 80 and 200. colSize uses AutoSizeMode Fill, so it takes what is left, here
        /// about 200.
        /// </summary>
        private void UpdateDataGridLayout() {
            var width = dgvVideoFiles.Width;
            colFileName.Width = width * 52 / 100;
            colRecCloud.Width = width * 8 / 100;
            colDuration.Width = width * 20 / 100;
            // 32 and 52 are the designer values for header height and row height, scaled for DPI.
            dgvVideoFiles.ColumnHeadersHeight = DpiProcessor.GetScaledValue(32, ScaleXY.Y);
            dgvVideoFiles.RowTemplate.Height = DpiProcessor.GetScaledValue(52, ScaleXY.Y);
        }

        /// <summary>
        /// The designer leaves ImageNormal, ImageHover and ImageDown null on these buttons, so
        /// their images are all set here in code.
        /// </summary>
        private void LoadVisualStyles() {
            // PicSize is a scaled 24 for the record and audio buttons and a scaled 9 for the
            // arrow, replacing the designer's values.
            tsBtnAudioInput.PicSize = tsBtnStartRecord.PicSize = DpiProcessor.GetScaledSize(24, 24);
            tsBtnRecordDropDown.PicSize = DpiProcessor.GetScaledSize(9, 9);

            tsBtnAudioInput.SetImages(ResMgr.Table.RecordAudio, ResMgr.Table.RecordAudioHover, ResMgr.Table.RecordAudioDown);
            ibtnPlay.SetImages(ResMgr.Table.RecordView, ResMgr.Table.RecordViewHover, ResMgr.Table.RecordViewDown);
            ibtnShare.SetImages(ResMgr.Table.RecordShare, ResMgr.Table.RecordShareHover, ResMgr.Table.RecordShareDown);
            ibtnVideoEdit.SetImages(ResMgr.Table.RecordEdit, ResMgr.Table.RecordEditHover, ResMgr.Table.RecordEditDown);
            ibtnOpenFolder.SetImages(ResMgr.Table.RecordFolder, ResMgr.Table.RecordFolderHover, ResMgr.Table.RecordFolderDown);
            ibtnDelete.SetImages(ResMgr.Table.RecordDelete, ResMgr.Table.RecordDeleteHover, ResMgr.Table.RecordDeleteDown);

            ctxMenuVideoEdit.SetImages(ResMgr.Table.ImageEditBlack, ResMgr.Table.RecordEditHover);
            ctxMenuShare.SetImages(ResMgr.Table.RecordShareBlack, ResMgr.Table.RecordShareHover);

            tsBtnRecordDropDown.SetImages(ResMgr.Table.BlueArrow, ResMgr.Table.ArrowDownListHover, ResMgr.Table.ArrowDownListHover);

            tsmiShareDropbox.SetImages(ResMgr.Table.DropboxBlack, ResMgr.Table.DropboxHover);
            tsmiShareFtp.SetImages(ResMgr.Table.FtpBlack, ResMgr.Table.FtpHover);
            tsmiShareGoogleDrive.SetImages(ResMgr.Table.GoogleDriveBlack, ResMgr.Table.GoogleDriveHover);
            tsmiShareiQiyi.SetImages(ResMgr.Table.AiqiyiBlack, ResMgr.Table.AiqiyiHover);
            tsmiShareShowMore.SetImages(ResMgr.Table.RecCloudHover, ResMgr.Table.RecCloudHover);
            tsmiShareVimeo.SetImages(ResMgr.Table.VimeoBlack, ResMgr.Table.VimeoHover);
            tsmiShareYouku.SetImages(ResMgr.Table.YoukuBlack, ResMgr.Table.YoukuHover);
            tsmiShareYouTube.SetImages(ResMgr.Table.YoutubeBlack, ResMgr.Table.YoutubeHover);

            tsmiFileDropbox.SetImages(ResMgr.Table.DropboxBlack, ResMgr.Table.DropboxHover);
            tsmiFileFtp.SetImages(ResMgr.Table.FtpBlack, ResMgr.Table.FtpHover);
            tsmiFileGoogleDrive.SetImages(ResMgr.Table.GoogleDriveBlack, ResMgr.Table.GoogleDriveHover);
            tsmiFileiQiyi.SetImages(ResMgr.Table.AiqiyiBlack, ResMgr.Table.AiqiyiHover);
            tsmiFileShowMore.SetImages(ResMgr.Table.RecCloudHover, ResMgr.Table.RecCloudHover);
            tsmiFileVimeo.SetImages(ResMgr.Table.VimeoBlack, ResMgr.Table.VimeoHover);
            tsmiFileYouku.SetImages(ResMgr.Table.YoukuBlack, ResMgr.Table.YoukuHover);
            tsmiFileYouTube.SetImages(ResMgr.Table.YoutubeBlack, ResMgr.Table.YoutubeHover);
        }

        private void UpdateLayout() {
            // Layout is suspended so that moving the buttons below triggers a single layout pass
            // at ResumeLayout.
            this.SuspendLayout();

            dgvVideoFiles.EnableHeadersVisualStyles = false;
            dgvVideoFiles.GridColor = Color.White;

            tsBtnStartRecord.UpdateToPreferedWidth();
            tsBtnAudioInput.UpdateToPreferedWidth();

            // Buttons are placed left to right in array order, each after a scaled 20-pixel gap,
            // starting from a scaled 11. At 96 DPI with 24-pixel buttons the lefts are 31, 75,
            // 119, 163 and 207.
            var paddingX = DpiProcessor.GetScaledValue(20, ScaleXY.X);
            var left = DpiProcessor.GetScaledValue(11, ScaleXY.X);
            var buttons = new ImageButton[] { ibtnPlay, ibtnVideoEdit, ibtnShare, ibtnDelete, ibtnOpenFolder };
            foreach (var btn in buttons) {
                btn.ImageSize = DpiProcessor.GetScaledSize(24, 24);

                left += paddingX;
                btn.Left = left;
                left += btn.Width;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Reapplies the current button style so its text is translated too. UpdateLayout runs last
        /// because button widths follow their new text.
        /// </summary>
        private void OnLanguageChanged() {
            SetStartButtonStyle(this.currentStartButtonStyle);
            tsBtnAudioInput.Text = LangEx.Get("RecordAudioInput");
            tsbtnScreenShot.SetToolTip(LangEx.Get("CommScreenshot"));
            tsmiRegion.Text = LangEx.Get("CommRegion");
            tsmiFullScreen.Text = LangEx.Get("CommRegionFullScreen");
            tsmiAroundMouse.Text = LangEx.Get("RecordAroundMouse");
            tsmiWebCamera.Text = LangEx.Get("RecordWebCamera");
            tsmiOnlyAudio.Text = LangEx.Get("RecordOnlyAudio");
            tsmiAudioNone.Text = LangEx.Get("RecordNone");
            tsmiSysSound.Text = LangEx.Get("RecordSystemSound");
            tsmiMicrophone.Text = LangEx.Get("RecordMicrophone");
            tsmiSysSoundMicrophone.Text = LangEx.Get("RecordSysSoundAndMicrophone");
            tsmiOptions.Text = LangEx.Get("AdvancedCaptureOptions");

            colFileName.HeaderText = LangEx.Get("RecordFileName");
            colSize.HeaderText = LangEx.Get("RecordSize");
            colDuration.HeaderText = LangEx.Get("RecordDuration");

            ibtnDelete.Text = LangEx.Get("RecordDelete");
            ibtnPlay.Text = LangEx.Get("RecordPlay");
            ibtnOpenFolder.Text = LangEx.Get("ButtonOpenFolder");
            ibtnVideoEdit.Text = LangEx.Get("RecordVideoEdit");

            ctxMenuPlay.Text = LangEx.Get("RecordPlay");
            ctxMenuRename.Text = LangEx.Get("RecordRename");
            ctxMenuShare.Text = LangEx.Get("ButtonShare");
            ctxMenuSelectAll.Text = LangEx.Get("ButtonSelectAll");
            ctxMenuDelete.Text = LangEx.Get("RecordDelete");
            ctxMenuOpenFolder.Text = LangEx.Get("ButtonOpenFolder");
            ctxMenuVideoEdit.Text = LangEx.Get("ButtonEdit");

            // RecCloud.Name is used as it is, not looked up through LangEx.
            tsmiShareShowMore.Text = tsmiFileShowMore.Text = RecCloud.Name;
            tsmiShareOthers.Text = tsmiFileOthers.Text = LangEx.Get("Others");      

            ibtnPlay.SetToolTip(LangEx.Get("RecordPlay"));
            ibtnShare.SetToolTip(LangEx.Get("ButtonShare"));
            ibtnVideoEdit.SetToolTip(LangEx.Get("RecordVideoEdit"));
            ibtnOpenFolder.SetToolTip(LangEx.Get("ButtonOpenFolder"));
            ibtnDelete.SetToolTip(LangEx.Get("RecordDelete"));
            // Invalidate repaints the toolbar buttons so their new text shows at once.
            tsBtnAudioInput.Invalidate();
            tsBtnStartRecord.Invalidate();
            tsBtnRecordDropDown.Invalidate();

            UpdateLayout();
        }

        private void shareMenu_Opening(object sender, CancelEventArgs e) {
            tsmiShareiQiyi.Visible = tsmiShareYouku.Visible = App.IsCHS;
            tsmiShareGoogleDrive.Visible = tsmiShareVimeo.Visible = tsmiShareYouTube.Visible = tsmiShareDropbox.Visible = !App.IsCHS;
            // Enabled only for a selected file that is not audio. With no selection the left side
            // is null, and null == false is false, so the item is disabled.
            tsmiShareShowMore.Enabled = GetLastSelectedFile()?.IsAudio == false;
        }

        private void ctxMenuShare_DropDownOpening(object sender, EventArgs e) {
            tsmiFileiQiyi.Visible = tsmiFileYouku.Visible = App.IsCHS;
            tsmiFileGoogleDrive.Visible = tsmiFileVimeo.Visible = tsmiFileYouTube.Visible = tsmiFileDropbox.Visible = !App.IsCHS;
            // Same rule as the share button menu: no selection or an audio file disables the
            // RecCloud item.
            tsmiFileShowMore.Enabled = GetLastSelectedFile()?.IsAudio == false;
        }

        /// <summary>
        /// The same position as the fallback in tsBtnStartRecord_ButtonClick: the start button's
        /// left edge, just below the toolbar.
        /// </summary>
        private void tsBtnRecordDropDown_Click(object sender, EventArgs e) {
            var pt = new Point(tsBtnStartRecord.Left, DpiProcessor.GetScaledValue(63, ScaleXY.Y));
            recordMenuStrip.Show(this.PointToScreen(pt));
        }

        private void tsBtnAudioInput_Click(object sender, EventArgs e) {
            // The audio menu opens under the audio input button, at the same height below the
            // toolbar.
            var pt = new Point(tsBtnAudioInput.Left, DpiProcessor.GetScaledValue(63, ScaleXY.Y));
            audioMenuStrip.Show(this.PointToScreen(pt));
        }

        /// <summary>
        /// Each added row clears the first row's selection, so the initial fill leaves nothing
        /// selected. AddFile selects row 0 itself after inserting.
        /// </summary>
        private void dgvVideoFiles_RowsAdd(object sender, DataGridViewRowsAddedEventArgs e) {
            dgvVideoFiles.Rows[0].Selected = false;
        }

        /// <summary>
        /// The container made in InitializeComponent. The four context menus are created with it,
        /// so Dispose releases them through it.
        /// </summary>
        private IContainer components;
        private Panel pnlClient;
        private Panel pnlToolbar;
        private Panel pnlOper;
        private ImageButton ibtnVideoEdit;
        private ImageButton ibtnOpenFolder;
        private ImageButton ibtnPlay;
        private ImageButton ibtnDelete;
        private ImageButton ibtnShare;
        private ContextMenuStrip shareMenu;
        private ToolStripMenuItemEx tsmiShareYouku;
        private ToolStripMenuItemEx tsmiShareiQiyi;
        private ToolStripMenuItemEx tsmiShareYouTube;
        private ToolStripMenuItemEx tsmiShareVimeo;
        private ToolStripMenuItemEx tsmiShareGoogleDrive;
        private ToolStripMenuItemEx tsmiShareDropbox;
        private ToolStripMenuItemEx tsmiShareFtp;
        private ToolStripMenuItemEx tsmiShareShowMore;
        private ContextMenuStrip tsFileListMenu;
        private ToolStripMenuItemEx ctxMenuPlay;
        private ToolStripMenuItemEx ctxMenuRename;
        private ToolStripMenuItemEx ctxMenuSelectAll;
        private ToolStripMenuItemEx ctxMenuDelete;
        private ToolStripMenuItemEx ctxMenuOpenFolder;
        private ToolStripMenuItemEx ctxMenuVideoEdit;
        private ToolStripMenuItemEx ctxMenuShare;
        private DataGridViewEx dgvVideoFiles;
        private ToolStripMenuItemEx tsmiRegion;
        private ToolStripMenuItemEx tsmiFullScreen;
        private ToolStripMenuItemEx tsmiAroundMouse;
        private ToolStripMenuItemEx tsmiWebCamera;
        private ToolStripMenuItemEx tsmiOnlyAudio;
        private ContextMenuStrip recordMenuStrip;
        private ToolStripMenuItem toolStripMenuItem10;
        private RecordButton tsBtnStartRecord;
        private RecordButton tsBtnRecordDropDown;
        private ToolStripMenuItemEx tsmiFileYouku;
        private ToolStripMenuItemEx tsmiFileiQiyi;
        private ToolStripMenuItemEx tsmiFileYouTube;
        private ToolStripMenuItemEx tsmiFileVimeo;
        private ToolStripMenuItemEx tsmiFileGoogleDrive;
        private ToolStripMenuItemEx tsmiFileDropbox;
        private ToolStripMenuItemEx tsmiFileFtp;
        private ToolStripMenuItemEx tsmiFileShowMore;
        private RecordButton tsBtnAudioInput;
        private CaptureShiftButton tsbtnScreenShot;
        private Label lblSeperator;
        private ContextMenuStrip audioMenuStrip;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItemEx tsmiAudioNone;
        private ToolStripMenuItemEx tsmiSysSound;
        private ToolStripMenuItemEx tsmiMicrophone;
        private ToolStripMenuItemEx tsmiSysSoundMicrophone;
        private ToolStripMenuItemEx tsmiOptions;
        private ToolStripSeparatorEx toolStripSeparator3;
        private ToolStripSeparatorEx toolStripSeparator5;
        private ToolStripSeparatorEx toolStripSeparator1;
        private ToolStripMenuItemEx tsmiFileOthers;
        private ToolStripMenuItemEx tsmiShareOthers;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewImageButtonColumn colRecCloud;
        private DataGridViewTextBoxColumn colDuration;
        private DataGridViewTextBoxColumn colSize;

        /// <summary>
        /// disposing is true for a call from Dispose() and false from a finalizer; only the first
        /// case releases components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and sets its properties, then wires the designer event handlers;
        /// the remaining handlers are bound by the constructor and OnLoad. The grid columns are
        /// added as file name, cloud button, duration and size, which is the cell order UpdateFile
        /// relies on. tsFileListMenu becomes the grid's context menu, column headers are hidden,
        /// and rows use full-row selection with a read-only template.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.pnlClient = new Panel();
            this.tsFileListMenu = new ContextMenuStrip(this.components);
            this.pnlToolbar = new Panel();
            this.lblSeperator = new Label();
            this.pnlOper = new Panel();
            this.shareMenu = new ContextMenuStrip(this.components);
            this.recordMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.audioMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.dgvVideoFiles = new DataGridViewEx();
            this.colFileName = new DataGridViewTextBoxColumn();
            this.colRecCloud = new DataGridViewImageButtonColumn();
            this.colDuration = new DataGridViewTextBoxColumn();
            this.colSize = new DataGridViewTextBoxColumn();
            this.tsBtnAudioInput = new RecordButton();
            this.tsbtnScreenShot = new CaptureShiftButton();
            this.tsBtnRecordDropDown = new RecordButton();
            this.tsBtnStartRecord = new RecordButton();
            this.ibtnVideoEdit = new ImageButton();
            this.ibtnOpenFolder = new ImageButton();
            this.ibtnPlay = new ImageButton();
            this.ibtnDelete = new ImageButton();
            this.ibtnShare = new ImageButton();
            this.ctxMenuPlay = new ToolStripMenuItemEx();
            this.ctxMenuVideoEdit = new ToolStripMenuItemEx();
            this.ctxMenuShare = new ToolStripMenuItemEx();
            this.tsmiFileShowMore = new ToolStripMenuItemEx();
            this.tsmiFileOthers = new ToolStripMenuItemEx();
            this.tsmiFileYouku = new ToolStripMenuItemEx();
            this.tsmiFileiQiyi = new ToolStripMenuItemEx();
            this.tsmiFileYouTube = new ToolStripMenuItemEx();
            this.tsmiFileVimeo = new ToolStripMenuItemEx();
            this.tsmiFileGoogleDrive = new ToolStripMenuItemEx();
            this.tsmiFileDropbox = new ToolStripMenuItemEx();
            this.tsmiFileFtp = new ToolStripMenuItemEx();
            this.toolStripSeparator5 = new ToolStripSeparatorEx();
            this.ctxMenuSelectAll = new ToolStripMenuItemEx();
            this.ctxMenuDelete = new ToolStripMenuItemEx();
            this.ctxMenuRename = new ToolStripMenuItemEx();
            this.ctxMenuOpenFolder = new ToolStripMenuItemEx();
            this.tsmiShareShowMore = new ToolStripMenuItemEx();
            this.tsmiShareOthers = new ToolStripMenuItemEx();
            this.tsmiShareYouku = new ToolStripMenuItemEx();
            this.tsmiShareiQiyi = new ToolStripMenuItemEx();
            this.tsmiShareYouTube = new ToolStripMenuItemEx();
            this.tsmiShareVimeo = new ToolStripMenuItemEx();
            this.tsmiShareGoogleDrive = new ToolStripMenuItemEx();
            this.tsmiShareDropbox = new ToolStripMenuItemEx();
            this.tsmiShareFtp = new ToolStripMenuItemEx();
            this.tsmiRegion = new ToolStripMenuItemEx();
            this.tsmiFullScreen = new ToolStripMenuItemEx();
            this.tsmiAroundMouse = new ToolStripMenuItemEx();
            this.tsmiWebCamera = new ToolStripMenuItemEx();
            this.toolStripSeparator3 = new ToolStripSeparatorEx();
            this.tsmiOnlyAudio = new ToolStripMenuItemEx();
            this.tsmiSysSound = new ToolStripMenuItemEx();
            this.tsmiMicrophone = new ToolStripMenuItemEx();
            this.tsmiSysSoundMicrophone = new ToolStripMenuItemEx();
            this.tsmiAudioNone = new ToolStripMenuItemEx();
            this.toolStripSeparator1 = new ToolStripSeparatorEx();
            this.tsmiOptions = new ToolStripMenuItemEx();
            this.pnlClient.SuspendLayout();
            this.tsFileListMenu.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.pnlOper.SuspendLayout();
            this.shareMenu.SuspendLayout();
            this.recordMenuStrip.SuspendLayout();
            this.audioMenuStrip.SuspendLayout();
            ((ISupportInitialize)(this.dgvVideoFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.BackColor = SystemColors.ActiveCaption;
            this.pnlClient.Controls.Add(this.dgvVideoFiles);
            this.pnlClient.Controls.Add(this.pnlToolbar);
            this.pnlClient.Controls.Add(this.pnlOper);
            this.pnlClient.Dock = DockStyle.Fill;
            this.pnlClient.Location = new Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new Size(980, 553);
            this.pnlClient.TabIndex = 6;
            // 
            // tsFileListMenu
            // 
            this.tsFileListMenu.ImageScalingSize = new Size(20, 20);
            this.tsFileListMenu.Items.AddRange(new ToolStripItem[] {
            this.ctxMenuPlay,
            this.ctxMenuVideoEdit,
            this.ctxMenuShare,
            this.toolStripSeparator5,
            this.ctxMenuSelectAll,
            this.ctxMenuDelete,
            this.ctxMenuRename,
            this.ctxMenuOpenFolder});
            this.tsFileListMenu.Name = "tsFileListMenu";
            this.tsFileListMenu.Size = new Size(148, 206);
            this.tsFileListMenu.Opening += new CancelEventHandler(this.tsFileListMenu_Opening);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = Color.FromArgb(246, 246, 246);
            this.pnlToolbar.Controls.Add(this.tsBtnAudioInput);
            this.pnlToolbar.Controls.Add(this.lblSeperator);
            this.pnlToolbar.Controls.Add(this.tsBtnRecordDropDown);
            this.pnlToolbar.Controls.Add(this.tsBtnStartRecord);
            this.pnlToolbar.Controls.Add(this.tsbtnScreenShot);
            this.pnlToolbar.Dock = DockStyle.Top;
            this.pnlToolbar.Location = new Point(0, 0);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Padding = new Padding(30, 0, 0, 0);
            this.pnlToolbar.Size = new Size(980, 63);
            this.pnlToolbar.TabIndex = 10;
            // 
            // tsbtnScreenShot
            // 
            this.tsbtnScreenShot.IsCaptureState = false;
            this.tsbtnScreenShot.Location = new Point(0, 0);
            this.tsbtnScreenShot.Name = "tsbtnScreenShot";
            this.tsbtnScreenShot.RecordImage = ResMgr.Table.VideoMode;
            this.tsbtnScreenShot.Size = new Size(30, 63);
            this.tsbtnScreenShot.Click += new EventHandler(this.tsbtnScreenShot_Click);
            // 
            // lblSeperator
            // 
            this.lblSeperator.Dock = DockStyle.Left;
            this.lblSeperator.Location = new Point(94, 0);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new Size(30, 63);
            this.lblSeperator.TabIndex = 5;
            // 
            // pnlOper
            // 
            this.pnlOper.BackColor = Color.FromArgb(248, 248, 248);
            this.pnlOper.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlOper.Controls.Add(this.ibtnVideoEdit);
            this.pnlOper.Controls.Add(this.ibtnOpenFolder);
            this.pnlOper.Controls.Add(this.ibtnPlay);
            this.pnlOper.Controls.Add(this.ibtnDelete);
            this.pnlOper.Controls.Add(this.ibtnShare);
            this.pnlOper.Dock = DockStyle.Bottom;
            this.pnlOper.Location = new Point(0, 504);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new Size(980, 49);
            this.pnlOper.TabIndex = 8;
            // 
            // shareMenu
            // 
            this.shareMenu.ImageScalingSize = new Size(20, 20);
            this.shareMenu.Items.AddRange(new ToolStripItem[] {
            this.tsmiShareShowMore,
            this.tsmiShareOthers});
            this.shareMenu.Name = "tsFileListMenu";
            this.shareMenu.Size = new Size(136, 68);
            this.shareMenu.Opening += new CancelEventHandler(this.shareMenu_Opening);
            // 
            // recordMenuStrip
            // 
            this.recordMenuStrip.ImageScalingSize = new Size(20, 20);
            this.recordMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.tsmiRegion,
            this.tsmiFullScreen,
            this.tsmiAroundMouse,
            this.tsmiWebCamera,
            this.toolStripSeparator3,
            this.tsmiOnlyAudio});
            this.recordMenuStrip.Name = "RecordMenuStrip";
            this.recordMenuStrip.Size = new Size(167, 170);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new Size(90, 22);
            this.toolStripMenuItem10.Text = "11";
            // 
            // audioMenuStrip
            // 
            this.audioMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.tsmiSysSound,
            this.tsmiMicrophone,
            this.tsmiSysSoundMicrophone,
            this.tsmiAudioNone,
            this.toolStripSeparator1,
            this.tsmiOptions});
            this.audioMenuStrip.Name = "AudioMenuStrip";
            this.audioMenuStrip.Size = new Size(258, 150);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(97, 22);
            this.toolStripMenuItem2.Text = "112";
            // 
            // dgvVideoFiles
            // 
            this.dgvVideoFiles.AllowUserToAddRows = false;
            this.dgvVideoFiles.AllowUserToDeleteRows = false;
            this.dgvVideoFiles.AllowUserToResizeColumns = false;
            this.dgvVideoFiles.AllowUserToResizeRows = false;
            this.dgvVideoFiles.BackgroundColor = Color.White;
            this.dgvVideoFiles.BorderStyle = BorderStyle.None;
            this.dgvVideoFiles.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvVideoFiles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(233, 237, 239);
            dataGridViewCellStyle1.Font = new Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new Padding(50, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvVideoFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVideoFiles.ColumnHeadersHeight = 32;
            this.dgvVideoFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVideoFiles.ColumnHeadersVisible = false;
            this.dgvVideoFiles.Columns.AddRange(new DataGridViewColumn[] {
            this.colFileName,
            this.colRecCloud,
            this.colDuration,
            this.colSize});
            this.dgvVideoFiles.ContextMenuStrip = this.tsFileListMenu;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(31, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvVideoFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVideoFiles.Dock = DockStyle.Fill;
            this.dgvVideoFiles.EnableHeadersVisualStyles = false;
            this.dgvVideoFiles.Location = new Point(0, 63);
            this.dgvVideoFiles.Name = "dgvVideoFiles";
            this.dgvVideoFiles.RowHeadersVisible = false;
            this.dgvVideoFiles.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvVideoFiles.RowTemplate.Height = 52;
            this.dgvVideoFiles.RowTemplate.ReadOnly = true;
            this.dgvVideoFiles.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvVideoFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvVideoFiles.Size = new Size(980, 441);
            this.dgvVideoFiles.TabIndex = 6;
            this.dgvVideoFiles.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvVideoFiles_CellDoubleClick);
            this.dgvVideoFiles.CellEndEdit += new DataGridViewCellEventHandler(this.dgvVideoFiles_CellEndEdit);
            this.dgvVideoFiles.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvVideoFiles_CellPainting);
            this.dgvVideoFiles.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvVideoFiles_EditingControlShowing);
            this.dgvVideoFiles.SelectionChanged += new EventHandler(this.dgvVideoFiles_SelectionChanged);
            this.dgvVideoFiles.MouseDown += new MouseEventHandler(this.dgvVideoFiles_MouseDown);
            // 
            // colFileName
            // 
            this.colFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colFileName.FillWeight = 42F;
            this.colFileName.HeaderText = "File name";
            this.colFileName.Name = "colFileName";
            this.colFileName.Resizable = DataGridViewTriState.False;
            this.colFileName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFileName.Width = 412;
            // 
            // colRecCloud
            // 
            this.colRecCloud.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colRecCloud.FillWeight = 8F;
            this.colRecCloud.HeaderText = "";
            this.colRecCloud.Name = "colRecCloud";
            this.colRecCloud.ReadOnly = true;
            this.colRecCloud.Resizable = DataGridViewTriState.False;
            this.colRecCloud.Width = 78;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colDuration.FillWeight = 30F;
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.Resizable = DataGridViewTriState.False;
            this.colDuration.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDuration.Width = 294;
            // 
            // colSize
            // 
            this.colSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSize.FillWeight = 20F;
            this.colSize.HeaderText = "Size";
            this.colSize.Name = "colSize";
            this.colSize.Resizable = DataGridViewTriState.False;
            this.colSize.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // tsBtnAudioInput
            // 
            this.tsBtnAudioInput.Cursor = Cursors.Hand;
            this.tsBtnAudioInput.Dock = DockStyle.Left;
            this.tsBtnAudioInput.First = true;
            this.tsBtnAudioInput.Font = new Font("Microsoft YaHei UI", 10.5F);
            this.tsBtnAudioInput.ImageDown = null;
            this.tsBtnAudioInput.ImageHover = null;
            this.tsBtnAudioInput.ImageNormal = null;
            this.tsBtnAudioInput.Location = new Point(124, 0);
            this.tsBtnAudioInput.Margin = new Padding(4, 5, 4, 5);
            this.tsBtnAudioInput.Name = "tsBtnAudioInput";
            this.tsBtnAudioInput.PicSize = new Size(24, 24);
            this.tsBtnAudioInput.Size = new Size(32, 63);
            this.tsBtnAudioInput.TabIndex = 4;
            this.tsBtnAudioInput.Click += new EventHandler(this.tsBtnAudioInput_Click);
            // 
            // tsBtnRecordDropDown
            // 
            this.tsBtnRecordDropDown.BackColor = Color.FromArgb(246, 246, 246);
            this.tsBtnRecordDropDown.Cursor = Cursors.Hand;
            this.tsBtnRecordDropDown.Dock = DockStyle.Left;
            this.tsBtnRecordDropDown.First = true;
            this.tsBtnRecordDropDown.Font = new Font("Microsoft YaHei UI", 10.5F);
            this.tsBtnRecordDropDown.ImageDown = null;
            this.tsBtnRecordDropDown.ImageHover = null;
            this.tsBtnRecordDropDown.ImageNormal = null;
            this.tsBtnRecordDropDown.Location = new Point(74, 0);
            this.tsBtnRecordDropDown.Margin = new Padding(0, 3, 3, 0);
            this.tsBtnRecordDropDown.Name = "tsBtnRecordDropDown";
            this.tsBtnRecordDropDown.PicSize = new Size(36, 36);
            this.tsBtnRecordDropDown.Size = new Size(20, 63);
            this.tsBtnRecordDropDown.TabIndex = 3;
            this.tsBtnRecordDropDown.Click += new EventHandler(this.tsBtnRecordDropDown_Click);
            // 
            // tsBtnStartRecord
            // 
            this.tsBtnStartRecord.BackColor = Color.FromArgb(246, 246, 246);
            this.tsBtnStartRecord.Cursor = Cursors.Hand;
            this.tsBtnStartRecord.Dock = DockStyle.Left;
            this.tsBtnStartRecord.First = true;
            this.tsBtnStartRecord.Font = new Font("Microsoft YaHei UI", 10.5F);
            this.tsBtnStartRecord.ImageDown = null;
            this.tsBtnStartRecord.ImageHover = null;
            this.tsBtnStartRecord.ImageNormal = null;
            this.tsBtnStartRecord.Location = new Point(30, 0);
            this.tsBtnStartRecord.Margin = new Padding(0, 3, 3, 0);
            this.tsBtnStartRecord.Name = "tsBtnStartRecord";
            this.tsBtnStartRecord.PicSize = new Size(36, 36);
            this.tsBtnStartRecord.Size = new Size(44, 63);
            this.tsBtnStartRecord.TabIndex = 2;
            this.tsBtnStartRecord.Click += new EventHandler(this.tsBtnStartRecord_ButtonClick);
            // 
            // ibtnVideoEdit
            // 
            this.ibtnVideoEdit.BackgroundImageLayout = ImageLayout.Stretch;
            this.ibtnVideoEdit.Cursor = Cursors.Hand;
            this.ibtnVideoEdit.ForeColor = Color.White;
            this.ibtnVideoEdit.ImageDown = null;
            this.ibtnVideoEdit.ImageHover = null;
            this.ibtnVideoEdit.ImageNormal = null;
            this.ibtnVideoEdit.Location = new Point(109, 15);
            this.ibtnVideoEdit.Margin = new Padding(4);
            this.ibtnVideoEdit.Name = "ibtnVideoEdit";
            this.ibtnVideoEdit.Size = new Size(24, 24);
            this.ibtnVideoEdit.TabIndex = 8;
            // 
            // ibtnOpenFolder
            // 
            this.ibtnOpenFolder.BackgroundImageLayout = ImageLayout.Stretch;
            this.ibtnOpenFolder.Cursor = Cursors.Hand;
            this.ibtnOpenFolder.ForeColor = Color.White;
            this.ibtnOpenFolder.ImageDown = null;
            this.ibtnOpenFolder.ImageHover = null;
            this.ibtnOpenFolder.ImageNormal = null;
            this.ibtnOpenFolder.Location = new Point(417, 15);
            this.ibtnOpenFolder.Margin = new Padding(4);
            this.ibtnOpenFolder.Name = "ibtnOpenFolder";
            this.ibtnOpenFolder.Size = new Size(24, 24);
            this.ibtnOpenFolder.TabIndex = 6;
            // 
            // ibtnPlay
            // 
            this.ibtnPlay.BackColor = Color.White;
            this.ibtnPlay.BackgroundImageLayout = ImageLayout.Stretch;
            this.ibtnPlay.Cursor = Cursors.Hand;
            this.ibtnPlay.Enabled = false;
            this.ibtnPlay.ForeColor = Color.White;
            this.ibtnPlay.ImageDown = null;
            this.ibtnPlay.ImageHover = null;
            this.ibtnPlay.ImageNormal = null;
            this.ibtnPlay.Location = new Point(13, 15);
            this.ibtnPlay.Margin = new Padding(4);
            this.ibtnPlay.Name = "ibtnPlay";
            this.ibtnPlay.Size = new Size(24, 24);
            this.ibtnPlay.TabIndex = 5;
            // 
            // ibtnDelete
            // 
            this.ibtnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.ibtnDelete.Cursor = Cursors.Hand;
            this.ibtnDelete.Enabled = false;
            this.ibtnDelete.ForeColor = Color.White;
            this.ibtnDelete.ImageDown = null;
            this.ibtnDelete.ImageHover = null;
            this.ibtnDelete.ImageNormal = null;
            this.ibtnDelete.Location = new Point(321, 15);
            this.ibtnDelete.Margin = new Padding(4);
            this.ibtnDelete.Name = "ibtnDelete";
            this.ibtnDelete.Size = new Size(24, 24);
            this.ibtnDelete.TabIndex = 2;
            // 
            // ibtnShare
            // 
            this.ibtnShare.Cursor = Cursors.Hand;
            this.ibtnShare.Enabled = false;
            this.ibtnShare.ForeColor = Color.White;
            this.ibtnShare.ImageDown = null;
            this.ibtnShare.ImageHover = null;
            this.ibtnShare.ImageNormal = null;
            this.ibtnShare.Location = new Point(225, 15);
            this.ibtnShare.Margin = new Padding(4);
            this.ibtnShare.Name = "ibtnShare";
            this.ibtnShare.Size = new Size(24, 24);
            this.ibtnShare.TabIndex = 1;
            // 
            // ctxMenuPlay
            // 
            this.ctxMenuPlay.Enabled = false;
            this.ctxMenuPlay.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuPlay.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuPlay.MouseDown = false;
            this.ctxMenuPlay.MouseHover = false;
            this.ctxMenuPlay.Name = "ctxMenuPlay";
            this.ctxMenuPlay.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuPlay.Size = new Size(147, 28);
            this.ctxMenuPlay.Text = "Play";
            this.ctxMenuPlay.Value = null;
            // 
            // ctxMenuVideoEdit
            // 
            this.ctxMenuVideoEdit.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuVideoEdit.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuVideoEdit.MouseDown = false;
            this.ctxMenuVideoEdit.MouseHover = false;
            this.ctxMenuVideoEdit.Name = "ctxMenuVideoEdit";
            this.ctxMenuVideoEdit.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuVideoEdit.Size = new Size(147, 28);
            this.ctxMenuVideoEdit.Text = "Video edit";
            this.ctxMenuVideoEdit.Value = null;
            // 
            // ctxMenuShare
            // 
            this.ctxMenuShare.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiFileShowMore,
            this.tsmiFileOthers});
            this.ctxMenuShare.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuShare.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuShare.MouseDown = false;
            this.ctxMenuShare.MouseHover = false;
            this.ctxMenuShare.Name = "ctxMenuShare";
            this.ctxMenuShare.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuShare.Size = new Size(147, 28);
            this.ctxMenuShare.Text = "Share";
            this.ctxMenuShare.Value = null;
            this.ctxMenuShare.DropDownOpening += new EventHandler(this.ctxMenuShare_DropDownOpening);
            // 
            // tsmiFileShowMore
            // 
            this.tsmiFileShowMore.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileShowMore.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileShowMore.MouseDown = false;
            this.tsmiFileShowMore.MouseHover = false;
            this.tsmiFileShowMore.Name = "tsmiFileShowMore";
            this.tsmiFileShowMore.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileShowMore.Size = new Size(131, 28);
            this.tsmiFileShowMore.Tag = "RECCLOUD";
            this.tsmiFileShowMore.Text = "RecCloud";
            this.tsmiFileShowMore.Value = null;
            // 
            // tsmiFileOthers
            // 
            this.tsmiFileOthers.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiFileYouku,
            this.tsmiFileiQiyi,
            this.tsmiFileYouTube,
            this.tsmiFileVimeo,
            this.tsmiFileGoogleDrive,
            this.tsmiFileDropbox,
            this.tsmiFileFtp});
            this.tsmiFileOthers.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileOthers.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileOthers.MouseDown = false;
            this.tsmiFileOthers.MouseHover = false;
            this.tsmiFileOthers.Name = "tsmiFileOthers";
            this.tsmiFileOthers.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileOthers.Size = new Size(131, 28);
            this.tsmiFileOthers.Text = "Ohters";
            this.tsmiFileOthers.Value = null;
            // 
            // tsmiFileYouku
            // 
            this.tsmiFileYouku.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileYouku.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileYouku.MouseDown = false;
            this.tsmiFileYouku.MouseHover = false;
            this.tsmiFileYouku.Name = "tsmiFileYouku";
            this.tsmiFileYouku.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileYouku.Size = new Size(153, 28);
            this.tsmiFileYouku.Tag = "YOUKU";
            this.tsmiFileYouku.Text = "优酷";
            this.tsmiFileYouku.Value = null;
            // 
            // tsmiFileiQiyi
            // 
            this.tsmiFileiQiyi.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileiQiyi.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileiQiyi.MouseDown = false;
            this.tsmiFileiQiyi.MouseHover = false;
            this.tsmiFileiQiyi.Name = "tsmiFileiQiyi";
            this.tsmiFileiQiyi.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileiQiyi.Size = new Size(153, 28);
            this.tsmiFileiQiyi.Tag = "IQIYI";
            this.tsmiFileiQiyi.Text = "爱奇艺";
            this.tsmiFileiQiyi.Value = null;
            // 
            // tsmiFileYouTube
            // 
            this.tsmiFileYouTube.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileYouTube.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileYouTube.MouseDown = false;
            this.tsmiFileYouTube.MouseHover = false;
            this.tsmiFileYouTube.Name = "tsmiFileYouTube";
            this.tsmiFileYouTube.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileYouTube.Size = new Size(153, 28);
            this.tsmiFileYouTube.Tag = "YOUTUBE";
            this.tsmiFileYouTube.Text = "YouTube";
            this.tsmiFileYouTube.Value = null;
            // 
            // tsmiFileVimeo
            // 
            this.tsmiFileVimeo.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileVimeo.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileVimeo.MouseDown = false;
            this.tsmiFileVimeo.MouseHover = false;
            this.tsmiFileVimeo.Name = "tsmiFileVimeo";
            this.tsmiFileVimeo.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileVimeo.Size = new Size(153, 28);
            this.tsmiFileVimeo.Tag = "VIMEO";
            this.tsmiFileVimeo.Text = "Vimeo";
            this.tsmiFileVimeo.Value = null;
            // 
            // tsmiFileGoogleDrive
            // 
            this.tsmiFileGoogleDrive.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileGoogleDrive.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileGoogleDrive.MouseDown = false;
            this.tsmiFileGoogleDrive.MouseHover = false;
            this.tsmiFileGoogleDrive.Name = "tsmiFileGoogleDrive";
            this.tsmiFileGoogleDrive.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileGoogleDrive.Size = new Size(153, 28);
            this.tsmiFileGoogleDrive.Tag = "GOOGLEDRIVE";
            this.tsmiFileGoogleDrive.Text = "Google Drive";
            this.tsmiFileGoogleDrive.Value = null;
            // 
            // tsmiFileDropbox
            // 
            this.tsmiFileDropbox.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileDropbox.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileDropbox.MouseDown = false;
            this.tsmiFileDropbox.MouseHover = false;
            this.tsmiFileDropbox.Name = "tsmiFileDropbox";
            this.tsmiFileDropbox.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileDropbox.Size = new Size(153, 28);
            this.tsmiFileDropbox.Tag = "DROPBOX";
            this.tsmiFileDropbox.Text = "Dropbox";
            this.tsmiFileDropbox.Value = null;
            // 
            // tsmiFileFtp
            // 
            this.tsmiFileFtp.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFileFtp.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFileFtp.MouseDown = false;
            this.tsmiFileFtp.MouseHover = false;
            this.tsmiFileFtp.Name = "tsmiFileFtp";
            this.tsmiFileFtp.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFileFtp.Size = new Size(153, 28);
            this.tsmiFileFtp.Tag = "FTP";
            this.tsmiFileFtp.Text = "FTP";
            this.tsmiFileFtp.Value = null;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(144, 6);
            // 
            // ctxMenuSelectAll
            // 
            this.ctxMenuSelectAll.Enabled = false;
            this.ctxMenuSelectAll.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuSelectAll.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuSelectAll.MouseDown = false;
            this.ctxMenuSelectAll.MouseHover = false;
            this.ctxMenuSelectAll.Name = "ctxMenuSelectAll";
            this.ctxMenuSelectAll.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuSelectAll.Size = new Size(147, 28);
            this.ctxMenuSelectAll.Text = "Select all";
            this.ctxMenuSelectAll.Value = null;
            // 
            // ctxMenuDelete
            // 
            this.ctxMenuDelete.Enabled = false;
            this.ctxMenuDelete.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuDelete.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuDelete.MouseDown = false;
            this.ctxMenuDelete.MouseHover = false;
            this.ctxMenuDelete.Name = "ctxMenuDelete";
            this.ctxMenuDelete.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuDelete.Size = new Size(147, 28);
            this.ctxMenuDelete.Text = "Delete";
            this.ctxMenuDelete.Value = null;
            // 
            // ctxMenuRename
            // 
            this.ctxMenuRename.Enabled = false;
            this.ctxMenuRename.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuRename.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuRename.MouseDown = false;
            this.ctxMenuRename.MouseHover = false;
            this.ctxMenuRename.Name = "ctxMenuRename";
            this.ctxMenuRename.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuRename.Size = new Size(147, 28);
            this.ctxMenuRename.Text = "Rename";
            this.ctxMenuRename.Value = null;
            // 
            // ctxMenuOpenFolder
            // 
            this.ctxMenuOpenFolder.Font = new Font("Microsoft YaHei UI", 9F);
            this.ctxMenuOpenFolder.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctxMenuOpenFolder.MouseDown = false;
            this.ctxMenuOpenFolder.MouseHover = false;
            this.ctxMenuOpenFolder.Name = "ctxMenuOpenFolder";
            this.ctxMenuOpenFolder.Padding = new Padding(0, 4, 0, 4);
            this.ctxMenuOpenFolder.Size = new Size(147, 28);
            this.ctxMenuOpenFolder.Text = "Open folder";
            this.ctxMenuOpenFolder.Value = null;
            // 
            // tsmiShareShowMore
            // 
            this.tsmiShareShowMore.BackColor = Color.White;
            this.tsmiShareShowMore.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareShowMore.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareShowMore.Image = Resources.advcap_menu_output;
            this.tsmiShareShowMore.MouseDown = false;
            this.tsmiShareShowMore.MouseHover = false;
            this.tsmiShareShowMore.Name = "tsmiShareShowMore";
            this.tsmiShareShowMore.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareShowMore.Size = new Size(135, 32);
            this.tsmiShareShowMore.Tag = "RECCLOUD";
            this.tsmiShareShowMore.Text = "RecCloud";
            this.tsmiShareShowMore.Value = null;
            // 
            // tsmiShareOthers
            // 
            this.tsmiShareOthers.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiShareYouku,
            this.tsmiShareiQiyi,
            this.tsmiShareYouTube,
            this.tsmiShareVimeo,
            this.tsmiShareGoogleDrive,
            this.tsmiShareDropbox,
            this.tsmiShareFtp});
            this.tsmiShareOthers.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareOthers.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareOthers.MouseDown = false;
            this.tsmiShareOthers.MouseHover = false;
            this.tsmiShareOthers.Name = "tsmiShareOthers";
            this.tsmiShareOthers.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareOthers.Size = new Size(135, 32);
            this.tsmiShareOthers.Text = "Others";
            this.tsmiShareOthers.Value = null;
            // 
            // tsmiShareYouku
            // 
            this.tsmiShareYouku.BackColor = Color.White;
            this.tsmiShareYouku.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareYouku.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareYouku.MouseDown = false;
            this.tsmiShareYouku.MouseHover = false;
            this.tsmiShareYouku.Name = "tsmiShareYouku";
            this.tsmiShareYouku.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareYouku.Size = new Size(153, 28);
            this.tsmiShareYouku.Tag = "YOUKU";
            this.tsmiShareYouku.Text = "优酷";
            this.tsmiShareYouku.Value = null;
            // 
            // tsmiShareiQiyi
            // 
            this.tsmiShareiQiyi.BackColor = Color.White;
            this.tsmiShareiQiyi.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareiQiyi.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareiQiyi.MouseDown = false;
            this.tsmiShareiQiyi.MouseHover = false;
            this.tsmiShareiQiyi.Name = "tsmiShareiQiyi";
            this.tsmiShareiQiyi.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareiQiyi.Size = new Size(153, 28);
            this.tsmiShareiQiyi.Tag = "IQIYI";
            this.tsmiShareiQiyi.Text = "爱奇艺";
            this.tsmiShareiQiyi.Value = null;
            // 
            // tsmiShareYouTube
            // 
            this.tsmiShareYouTube.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareYouTube.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareYouTube.MouseDown = false;
            this.tsmiShareYouTube.MouseHover = false;
            this.tsmiShareYouTube.Name = "tsmiShareYouTube";
            this.tsmiShareYouTube.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareYouTube.Size = new Size(153, 28);
            this.tsmiShareYouTube.Tag = "YOUTUBE";
            this.tsmiShareYouTube.Text = "YouTube";
            this.tsmiShareYouTube.Value = null;
            // 
            // tsmiShareVimeo
            // 
            this.tsmiShareVimeo.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareVimeo.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareVimeo.MouseDown = false;
            this.tsmiShareVimeo.MouseHover = false;
            this.tsmiShareVimeo.Name = "tsmiShareVimeo";
            this.tsmiShareVimeo.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareVimeo.Size = new Size(153, 28);
            this.tsmiShareVimeo.Tag = "VIMEO";
            this.tsmiShareVimeo.Text = "Vimeo";
            this.tsmiShareVimeo.Value = null;
            // 
            // tsmiShareGoogleDrive
            // 
            this.tsmiShareGoogleDrive.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareGoogleDrive.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareGoogleDrive.MouseDown = false;
            this.tsmiShareGoogleDrive.MouseHover = false;
            this.tsmiShareGoogleDrive.Name = "tsmiShareGoogleDrive";
            this.tsmiShareGoogleDrive.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareGoogleDrive.Size = new Size(153, 28);
            this.tsmiShareGoogleDrive.Tag = "GOOGLEDRIVE";
            this.tsmiShareGoogleDrive.Text = "Google Drive";
            this.tsmiShareGoogleDrive.Value = null;
            // 
            // tsmiShareDropbox
            // 
            this.tsmiShareDropbox.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareDropbox.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareDropbox.MouseDown = false;
            this.tsmiShareDropbox.MouseHover = false;
            this.tsmiShareDropbox.Name = "tsmiShareDropbox";
            this.tsmiShareDropbox.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareDropbox.Size = new Size(153, 28);
            this.tsmiShareDropbox.Tag = "DROPBOX";
            this.tsmiShareDropbox.Text = "Dropbox";
            this.tsmiShareDropbox.Value = null;
            // 
            // tsmiShareFtp
            // 
            this.tsmiShareFtp.BackColor = Color.White;
            this.tsmiShareFtp.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiShareFtp.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiShareFtp.MouseDown = false;
            this.tsmiShareFtp.MouseHover = false;
            this.tsmiShareFtp.Name = "tsmiShareFtp";
            this.tsmiShareFtp.Padding = new Padding(0, 4, 0, 4);
            this.tsmiShareFtp.Size = new Size(153, 28);
            this.tsmiShareFtp.Tag = "FTP";
            this.tsmiShareFtp.Text = "FTP";
            this.tsmiShareFtp.Value = null;
            // 
            // tsmiRegion
            // 
            this.tsmiRegion.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiRegion.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiRegion.Image = Resources.record_region;
            this.tsmiRegion.MouseDown = false;
            this.tsmiRegion.MouseHover = false;
            this.tsmiRegion.Name = "tsmiRegion";
            this.tsmiRegion.Padding = new Padding(0, 4, 0, 4);
            this.tsmiRegion.Size = new Size(166, 32);
            this.tsmiRegion.Text = "Region";
            this.tsmiRegion.Value = null;
            this.tsmiRegion.Click += new EventHandler(this.tsmiRegion_Click);
            // 
            // tsmiFullScreen
            // 
            this.tsmiFullScreen.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiFullScreen.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiFullScreen.Image = Resources.record_fullscreen;
            this.tsmiFullScreen.MouseDown = false;
            this.tsmiFullScreen.MouseHover = false;
            this.tsmiFullScreen.Name = "tsmiFullScreen";
            this.tsmiFullScreen.Padding = new Padding(0, 4, 0, 4);
            this.tsmiFullScreen.Size = new Size(166, 32);
            this.tsmiFullScreen.Text = "Full screen";
            this.tsmiFullScreen.Value = null;
            this.tsmiFullScreen.Click += new EventHandler(this.tsmiFullScreen_Click);
            // 
            // tsmiAroundMouse
            // 
            this.tsmiAroundMouse.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiAroundMouse.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiAroundMouse.Image = Resources.record_around_mouse;
            this.tsmiAroundMouse.MouseDown = false;
            this.tsmiAroundMouse.MouseHover = false;
            this.tsmiAroundMouse.Name = "tsmiAroundMouse";
            this.tsmiAroundMouse.Padding = new Padding(0, 4, 0, 4);
            this.tsmiAroundMouse.Size = new Size(166, 32);
            this.tsmiAroundMouse.Text = "Around mouse";
            this.tsmiAroundMouse.Value = null;
            this.tsmiAroundMouse.Click += new EventHandler(this.tsmiAroundMouse_Click);
            // 
            // tsmiWebCamera
            // 
            this.tsmiWebCamera.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiWebCamera.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiWebCamera.Image = Resources.record_webcamera;
            this.tsmiWebCamera.MouseDown = false;
            this.tsmiWebCamera.MouseHover = false;
            this.tsmiWebCamera.Name = "tsmiWebCamera";
            this.tsmiWebCamera.Padding = new Padding(0, 4, 0, 4);
            this.tsmiWebCamera.Size = new Size(166, 32);
            this.tsmiWebCamera.Text = "Web camera";
            this.tsmiWebCamera.Value = null;
            this.tsmiWebCamera.Click += new EventHandler(this.tsmiWebCamera_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.ForeColor = Color.FromArgb(239, 239, 239);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(163, 6);
            // 
            // tsmiOnlyAudio
            // 
            this.tsmiOnlyAudio.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiOnlyAudio.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiOnlyAudio.Image = Resources.record_only_audio;
            this.tsmiOnlyAudio.MouseDown = false;
            this.tsmiOnlyAudio.MouseHover = false;
            this.tsmiOnlyAudio.Name = "tsmiOnlyAudio";
            this.tsmiOnlyAudio.Padding = new Padding(0, 4, 0, 4);
            this.tsmiOnlyAudio.Size = new Size(166, 32);
            this.tsmiOnlyAudio.Text = "Only audio";
            this.tsmiOnlyAudio.Value = null;
            this.tsmiOnlyAudio.Click += new EventHandler(this.tsmiOnlyAudio_Click);
            // 
            // tsmiSysSound
            // 
            this.tsmiSysSound.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiSysSound.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiSysSound.Image = Resources.blank_transparent;
            this.tsmiSysSound.MouseDown = false;
            this.tsmiSysSound.MouseHover = false;
            this.tsmiSysSound.Name = "tsmiSysSound";
            this.tsmiSysSound.Padding = new Padding(0, 4, 0, 4);
            this.tsmiSysSound.Size = new Size(257, 28);
            this.tsmiSysSound.Text = "System sound";
            this.tsmiSysSound.Value = null;
            this.tsmiSysSound.Click += new EventHandler(this.tsmiSysSound_Click);
            // 
            // tsmiMicrophone
            // 
            this.tsmiMicrophone.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiMicrophone.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiMicrophone.Image = Resources.blank_transparent;
            this.tsmiMicrophone.MouseDown = false;
            this.tsmiMicrophone.MouseHover = false;
            this.tsmiMicrophone.Name = "tsmiMicrophone";
            this.tsmiMicrophone.Padding = new Padding(0, 4, 0, 4);
            this.tsmiMicrophone.Size = new Size(257, 28);
            this.tsmiMicrophone.Text = "Microphone";
            this.tsmiMicrophone.Value = null;
            this.tsmiMicrophone.Click += new EventHandler(this.tsmiMicrophone_Click);
            // 
            // tsmiSysSoundMicrophone
            // 
            this.tsmiSysSoundMicrophone.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiSysSoundMicrophone.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiSysSoundMicrophone.Image = Resources.blank_transparent;
            this.tsmiSysSoundMicrophone.MouseDown = false;
            this.tsmiSysSoundMicrophone.MouseHover = false;
            this.tsmiSysSoundMicrophone.Name = "tsmiSysSoundMicrophone";
            this.tsmiSysSoundMicrophone.Padding = new Padding(0, 4, 0, 4);
            this.tsmiSysSoundMicrophone.Size = new Size(257, 28);
            this.tsmiSysSoundMicrophone.Text = "System sound and microphone";
            this.tsmiSysSoundMicrophone.Value = null;
            this.tsmiSysSoundMicrophone.Click += new EventHandler(this.tsmiSysSoundMicrophone_Click);
            // 
            // tsmiAudioNone
            // 
            this.tsmiAudioNone.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiAudioNone.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiAudioNone.Image = Resources.blank_transparent;
            this.tsmiAudioNone.MouseDown = false;
            this.tsmiAudioNone.MouseHover = false;
            this.tsmiAudioNone.Name = "tsmiAudioNone";
            this.tsmiAudioNone.Padding = new Padding(0, 4, 0, 4);
            this.tsmiAudioNone.Size = new Size(257, 28);
            this.tsmiAudioNone.Text = "None";
            this.tsmiAudioNone.Value = null;
            this.tsmiAudioNone.Click += new EventHandler(this.tsmiAudioNone_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = Color.FromArgb(239, 239, 239);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(254, 6);
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.Font = new Font("Microsoft YaHei UI", 9F);
            this.tsmiOptions.ForeColor = Color.FromArgb(51, 51, 51);
            this.tsmiOptions.MouseDown = false;
            this.tsmiOptions.MouseHover = false;
            this.tsmiOptions.Name = "tsmiOptions";
            this.tsmiOptions.Padding = new Padding(0, 4, 0, 4);
            this.tsmiOptions.Size = new Size(257, 28);
            this.tsmiOptions.Text = "Options";
            this.tsmiOptions.Value = null;
            this.tsmiOptions.Click += new EventHandler(this.tsmiOptions_Click);
            // 
            // RecordViewControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlClient);
            this.Name = "RecordViewControl";
            this.Size = new Size(980, 553);
            this.pnlClient.ResumeLayout(false);
            this.tsFileListMenu.ResumeLayout(false);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlOper.ResumeLayout(false);
            this.shareMenu.ResumeLayout(false);
            this.recordMenuStrip.ResumeLayout(false);
            this.audioMenuStrip.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvVideoFiles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
