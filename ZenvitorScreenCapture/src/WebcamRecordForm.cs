/*
 * Shows a single webcam-recording window: it lists the webcam devices from RecordEnv, previews the
 * chosen one in picCamShow, offers that device's output resolutions, and starts, pauses, resumes
 * and stops a webcam recording through RecordProcessor. Choosing a camera sets
 * SelectedWebCamDevice, whose setter stops the old preview, starts the new one and refills the
 * resolution list; choosing a resolution applies it to the device and resizes and recentres the
 * window. The Rec event handlers, not the click handlers, move the recording flags and button
 * states, marshalling to the UI thread through SafeInvokeCallback. A stop event closes the form;
 * closing stops the preview, detaches handlers and clears the static instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.Utils.Record;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    public partial class WebcamRecordForm : RecControlBaseForm
    {
        /// <summary>
        /// Lock object guarding both the lazy creation and the replacement of the single form
        /// instance.
        /// </summary>
        private static object instMutexObj = new object();
        private static WebcamRecordForm instance = null;

        private ILog log = LogManager.GetLogger(typeof(WebcamRecordForm));

        /// <summary>
        /// The first read creates the form. Once OnClosed sets it back to null, the next read
        /// builds a fresh form.
        /// </summary>
        private static WebcamRecordForm Instance
        {
            get
            {
                lock (instMutexObj)
                {
                    if (instance == null) instance = new WebcamRecordForm();

                    return instance;
                }
            }
            set { lock (instMutexObj) { instance = value; } }
        }

        /// <summary>
        /// Starts with an empty handler so Invoke needs no null check. Being static, its
        /// subscribers stay attached across successive form instances.
        /// </summary>
        public static event EventHandler OnRecordStarted = ((a, b) => { });
        /// <summary>
        /// Reuses the existing form if there is one, so a second call only shows it and brings it
        /// to the front.
        /// </summary>
        public static void ShowForm()
        {
            Instance.Show();
            Instance.BringToFront();
        }

        /// <summary>
        /// Reads the field rather than Instance so that asking for the record never creates a form;
        /// it is null when no form exists or nothing has been started.
        /// </summary>
        internal static IRecord Record { get { return instance == null ? null : instance.startedRecord; } }

        private Dictionary<string, string> resolutions = new Dictionary<string, string>();
        /// <summary>
        /// True from OnRecStart until OnRecStopping or OnRecError; the click and combo handlers use
        /// it to choose their behaviour.
        /// </summary>
        private bool recording = false;
        private IRecord startedRecord;

        private WebCamDevice selectedWebCamDevice;
        /// <summary>
        /// The setter acts only on a real change, so re-selecting the same device does not restart
        /// its preview; the old value is passed on so its preview can be stopped.
        /// </summary>
        private WebCamDevice SelectedWebCamDevice
        {
            get { return selectedWebCamDevice; }
            set
            {
                if (selectedWebCamDevice != value)
                {
                    var oldValue = selectedWebCamDevice;
                    selectedWebCamDevice = value;

                    OnSelectedWebcamDeviceChanged(oldValue, selectedWebCamDevice);
                }
            }
        }

        private WebCamDevice.DeviceProperty selectedDevicePropterty;
        /// <summary>
        /// Assigning a different entry applies that resolution to the device and resizes the form;
        /// assigning the same entry again does nothing.
        /// </summary>
        private WebCamDevice.DeviceProperty SelectedDevicePropterty
        {
            get { return selectedDevicePropterty; }
            set
            {
                if (selectedDevicePropterty != value)
                {
                    selectedDevicePropterty = value;
                    OnSelectedDeviceProptertyChanged();
                }
            }
        }

        /// <summary>
        /// Private, so the form is only built through Instance. InitializeComponent must run first
        /// so every control exists before it is styled.
        /// </summary>
        private WebcamRecordForm()
        {
            InitializeComponent();

            Text = DefaultText;
            Font = Fonts.Font12;
            lblConnectCam.Font = Fonts.Font18;
            tsOperToolbar.Renderer = new RecControlToolStripRender(false);
            
            //调整窗口限制大小为工作区
            MaximumSize = Screen.FromHandle(Handle).WorkingArea.Size;
            // These DPI-scaled bounds are the limits that UpdateFormSizeByResolution clamps the
            // window size to.
            MinimumSize = DpiProcessor.GetScaledSize(600, 510);

            picCamShow.Controls.Add(new UCWebcamPlayer() { Dock = DockStyle.Fill, Margin = Padding.Empty, Padding = Padding.Empty });

            // The recorder events stay bound for the form's lifetime and are unbound in
            // OnFormClosing.
            BindRecEvents();
            AdjustToolStripItemSizes(tsOperToolbar, true);

            // Subscribing and then calling the handler once fills every translated text at
            // construction time.
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //录制前显示音频波动条
            picAudioShow.Visible = RecordEnv.UsingAudioInput != enumAudioInput.None;
        }

        /// <summary>
        /// Loading the list here selects index 0 when cameras exist, which goes through the combo
        /// handler and starts that camera's preview.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            LoadWebcmaList();
        }

        /// <summary>
        /// Repaints the whole form after every resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Refresh();
        }

        /// <summary>
        /// The base call runs first so that a cancelling handler can set e.Cancel; cleanup happens
        /// only when the close really proceeds.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (!e.Cancel)
            {
                /**2021-01-06 停止所有已激活的摄像头
                 * 
                 * 记录时，如果用户中途修改了所选择的摄像头，则已启动的摄像头不会被关闭，会导致所占用的摄像头无法正常使用。
                 * 
                 * 已确认UI窗口关闭不会释放的实例包括：Form、UserControl及其各类派生类。
                 * 关闭可正常释放的实例包括：摄像头预览Graph、WinForm控件（如Label、CheckBox、ComboBox等）。
                 */
                RecordProcessor.StopWebcamDevicePreview(SelectedWebCamDevice);
                // Guarded because no camera may have been selected, for example when none is
                // connected.
                if (SelectedWebCamDevice != null) SelectedWebCamDevice.onDeviceReady -= OnWebcamDeviceReady;

                UnBindRecEvents();
                LanguageProcessor.LanguageChanged -= OnLanguageChanged;
            }
        }

        /// <summary>
        /// Clearing the singleton makes the next ShowForm create a new form instead of reusing a
        /// disposed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Instance = null;
        }

        /// <summary>
        /// Close runs FormClosing, which unbinds the Rec events when not cancelled, so
        /// OnRecStopping no longer reaches this form; the recording flag is therefore cleared here
        /// directly.
        /// </summary>
        protected override void OnCloseButtonClicked()
        {
            Close();

            if (recording)
            {
                RecordProcessor.StopRecording();
                recording = false;
            }
        }

        #region *控件事件*
        /// <summary>
        /// Opens the device's own property page with this form as owner; it does nothing when no
        /// device is selected.
        /// </summary>
        private void ibtnOptions_Click(object sender, EventArgs e)
        {
            if (SelectedWebCamDevice != null)
            {
                SelectedWebCamDevice.DisplayPropertyPage(Handle);
            }
        }

        /// <summary>
        /// One button serves three roles. For example, while recording and not paused it pauses; it
        /// is disabled until OnRecPaused or OnRecResumed re-enables it, so repeated clicks cannot
        /// queue commands.
        /// </summary>
        private void tsbtnStart_Click(object sender, EventArgs e)
        {
            if (recording && Paused)
            {
                tsbtnStart.Enabled = false;
                RecordProcessor.ResumeRecording();
            }
            else if (recording && !Paused)
            {
                tsbtnStart.Enabled = false;
                RecordProcessor.PauseRecording();
            }
            else
            {
                cboCameras.Enabled = false;
                cboOutputReso.Enabled = false;

                StartRecording();
            }
        }

        /// <summary>
        /// Only requests the stop; the UI is reset and the form closed when OnRecStopping arrives.
        /// </summary>
        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            if (recording)
            {
                RecordProcessor.StopRecording();
            }
        }

        /// <summary>
        /// Ignored while recording so the camera cannot be switched mid-recording; an index of -1
        /// yields null, which stops the current preview.
        /// </summary>
        private void cboCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!recording)
            {
                SelectedWebCamDevice = cboCameras.SelectedIndex != -1 ? cboCameras.SelectedItem as WebCamDevice : null;
            }
        }

        /// <summary>
        /// Ignored while recording or with no device. A null selected item sets the property to
        /// null, which OnSelectedDeviceProptertyChanged ignores.
        /// </summary>
        private void cboOutputReso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (recording || SelectedWebCamDevice == null) return;

            SelectedDevicePropterty = cboOutputReso.SelectedItem as WebCamDevice.DeviceProperty;
        }
        #endregion

        #region *录制事件*
        /// <summary>
        /// Each handler that touches controls wraps that work in SafeInvokeCallback.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onRecording += OnRecRecording;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
        }

        /// <summary>
        /// Must remove exactly the handlers added in BindRecEvents.
        /// </summary>
        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onRecording -= OnRecRecording;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
        }

        /// <summary>
        /// The recording flag is set here, not in StartRecording: the Start button becomes Pause
        /// and Stop becomes usable.
        /// </summary>
        private void OnRecStart(string identify)
        {
            log.InfoFormat("OnRecStart: {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                recording = true;
                Paused = false;

                tsbtnStart.Text = LangEx.Get("RecordPause");
                tsbtnStart.Image = Resources.record_recctrl_pause;
                tsbtnStop.Enabled = true;

                //显示音频波动条
                if (Rec.Options.AudioInput != enumAudioInput.None)
                {
                    // Clears any previous image before the wave animation starts.
                    picAudioShow.Image = null;
                    picAudioShow.StartWave();
                }
            });
        }

        /// <summary>
        /// Returns the form to its idle state, re-enabling Start and both selectors, so the user
        /// can try again.
        /// </summary>
        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.ErrorFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode, message);

            this.SafeInvokeCallback(() =>
            {
                recording = false;
                Paused = false;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = LangEx.Get("RecordStart");
                tsbtnStart.Image = Resources.record_recctrl_start;
                tsbtnStop.Enabled = false;

                cboCameras.Enabled = true;
                cboOutputReso.Enabled = true;
            });
        }

        /// <summary>
        /// Unlike the other handlers, this stores the elapsed time directly without going through
        /// SafeInvokeCallback.
        /// </summary>
        private void OnRecRecording(string identify, long millisecond, long dataSize)
        {
            LastUpdateTime = millisecond;
        }

        /// <summary>
        /// Re-enables the button that the pause click disabled and turns it into Resume.
        /// </summary>
        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

            this.SafeInvokeCallback(() =>
            {
                Paused = true;
                LastUpdateTime = millisecond;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = LangEx.Get("RecordResume");
                tsbtnStart.Image = Resources.record_recctrl_start;
            });
        }

        /// <summary>
        /// Mirrors OnRecPaused: re-enables the button and turns it back into Pause.
        /// </summary>
        private void OnRecResumed(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                Paused = false;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = LangEx.Get("RecordPause");
                tsbtnStart.Image = Resources.record_recctrl_pause;
            });
        }

        /// <summary>
        /// Ends by closing the form, which stops the preview and unbinds these events.
        /// </summary>
        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.InfoFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);

            this.SafeInvokeCallback(() =>
            {
                recording = false;
                Paused = false;
                picAudioShow.StopWave();

                Close();
            });
        }
        #endregion //*录制事件*

        #region *方法*
        /// <summary>
        /// 加载摄像头列表
        /// </summary>
        private void LoadWebcmaList()
        {
            // Clearing first keeps repeated loads from adding duplicate entries.
            cboCameras.Items.Clear();

            foreach (var device in RecordEnv.WebCamDevices)
            {
                cboCameras.Items.Add(device);
            }

            if (cboCameras.Items.Count > 0)
            {
                lblConnectCam.Visible = false;
                tsbtnStart.Enabled = true;

                // Only selects the first camera when nothing is selected yet; setting the index
                // fires cboCameras_SelectedIndexChanged, which starts the preview.
                if (cboCameras.SelectedIndex == -1) cboCameras.SelectedIndex = 0;
            }
            else
            {
                // With no cameras, Start, the camera list and the options button are disabled, and
                // a tip image is shown centred in place of the preview.
                tsbtnStart.Enabled = false;
                lblConnectCam.Visible = true;
                cboCameras.Enabled = ibtnOptions.Enabled = false;

                picCamShow.SizeMode = PictureBoxSizeMode.CenterImage;
                picCamShow.Image = Resources.record_tip_connect_webcam;
            }
        }

        /// <summary>
        /// The old preview is stopped and its ready handler detached before the new device is
        /// hooked, so a ready event from the old device cannot enable Start. Start stays disabled
        /// until OnWebcamDeviceReady fires for the new device.
        /// </summary>
        private void OnSelectedWebcamDeviceChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            if (oldDevice != null)
            {
                RecordProcessor.StopWebcamDevicePreview(oldDevice);
                oldDevice.onDeviceReady -= OnWebcamDeviceReady;
            }

            tsbtnStart.Enabled = false;
            tsbtnStop.Enabled = false;
            ibtnOptions.Enabled = false;

            if (newDevice != null)
            {
                ibtnOptions.Enabled = true; // 取消置灰，激活高级设置按钮
                selectedWebCamDevice.PausedImage = Resources.record_recctrl_camera_paused;
                newDevice.onDeviceReady += OnWebcamDeviceReady;

                RecordProcessor.StartWebcamDevicePreview(selectedWebCamDevice, picCamShow.WebcamPlayer.Handle);
            }

            picCamShow.ShowPlayer(newDevice != null);
            UpdateResolutionList();
        }

        /// <summary>
        /// A null selection is ignored; otherwise the device switches to the chosen index and the
        /// window is resized to that frame size.
        /// </summary>
        private void OnSelectedDeviceProptertyChanged()
        {
            if (SelectedDevicePropterty != null)
            {
                SelectedWebCamDevice.ChangeResolution(SelectedDevicePropterty.Index);

                UpdateFormSizeByResolution(SelectedDevicePropterty.FrameSize);
            }
        }

        /// <summary>
        /// Enables Start once the newly selected device reports ready;
        /// OnSelectedWebcamDeviceChanged disabled it.
        /// </summary>
        private void OnWebcamDeviceReady(WebCamDevice webcamDevice)
        {
            this.SafeInvokeCallback(() =>
            {
                tsbtnStart.Enabled = true;
                pnlControl.Refresh();       // 显示摄像头时刷新封面（封面图为录制图标，录制过程时摄像图为暂停图标）
            });
        }

        /// <summary>
        /// Does nothing without a selected camera. On success the UI waits for OnRecStart; on
        /// failure the selectors are re-enabled.
        /// </summary>
        private void StartRecording()
        {
            WebCamDevice webcamDevice = cboCameras.SelectedItem as WebCamDevice;
            if (webcamDevice == null) return;

            //录制时隐藏音频波动条
            picAudioShow.Visible = RecordEnv.UsingAudioInput != enumAudioInput.None;

            cboCameras.Enabled = false;
            cboOutputReso.Enabled = false;

            //分配实例在摄像头对象放在后统一释放，确保生命周期覆盖摄像头生命周期（main thread）
            startedRecord = RecordFactory.CreateRecord(enumRecType.Webcam);

            startedRecord.FileFormat = AppConfig.RecVideoFileFormat;
            startedRecord.RecOptions.WebcamDevice = webcamDevice;
            // The capture rectangle starts at the origin and uses the selected frame size; for
            // example, a 1280x720 property gives the rectangle (0, 0, 1280, 720).
            startedRecord.RecOptions.RecordRect = new System.Drawing.Rectangle(Point.Empty, webcamDevice.SelectedProperty.FrameSize);
            startedRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");

            if (RecordProcessor.StartRecording(startedRecord))
            {
                OnRecordStarted.Invoke(this, EventArgs.Empty);
            }
            else
            {
                cboCameras.Enabled = true;
                cboOutputReso.Enabled = true;
            }
        }

        /// <summary>
        /// Refills the list for the current device. Selecting index 0 fires
        /// cboOutputReso_SelectedIndexChanged, which applies that resolution and resizes the
        /// window.
        /// </summary>
        private void UpdateResolutionList()
        {
            cboOutputReso.Items.Clear();

            if (SelectedWebCamDevice == null)
            {
                cboOutputReso.Enabled = false;
                return;
            }

            WebCamDevice.DeviceProperty[] properties = SelectedWebCamDevice.DeviceProperties;
            if (properties != null)
            {
                foreach (var prop in properties) cboOutputReso.Items.Add(prop);
            }

            if (cboOutputReso.Items.Count > 0)
            {
                cboOutputReso.SelectedIndex = 0;
                cboOutputReso.Enabled = true;
            }
        }

        /// <summary>
        /// An empty size is ignored. Clamping replaces the whole size: if MinimumSize is 600x510, a
        /// 320x240 frame gives a 600x510 window.
        /// </summary>
        private void UpdateFormSizeByResolution(Size newSize)
        {
            if (newSize == Size.Empty) return;

            //调整窗口大小以符合实际分辨率
            if (newSize.Width < MinimumSize.Width || newSize.Height < MinimumSize.Height) newSize = MinimumSize;
            else if (newSize.Width > MaximumSize.Width || newSize.Height > MaximumSize.Height) newSize = MaximumSize;

            // The form is hidden while it is resized and moved, and shown again once the layout is
            // done.
            Visible = false;
            Size = newSize;

            //始终在窗口中央显示
            Rectangle workArea = IsHandleCreated ? Screen.FromHandle(Handle).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            // Centres the form on the work area: a 1920-wide area at x 0 and a 600-wide form give
            // Left = 960 - 300 = 660.
            this.Left = (workArea.Left + workArea.Width / 2) - (Width / 2);
            this.Top = (workArea.Top + workArea.Height / 2) - (Height / 2);

            picCamShow.Invalidate();     //主动传送重绘消息，起到刷新作用

            UpdateLayout();

            Visible = true;
        }

        /// <summary>
        /// Both labels take the wider preferred width, so both combos start at the same x; labels
        /// of 120 and 134 both become 134.
        /// </summary>
        private void UpdateLayout()
        {
            SuspendLayout();

            //高度不需设置，由上、下工具栏分别设置
            int maxLabelWidth = Math.Max(lblSelCam.PreferredWidth, lblOutputReso.PreferredWidth);
            lblSelCam.Width = lblOutputReso.Width = maxLabelWidth;

            //工具栏1
            cboCameras.Left = lblSelCam.Right + 4;
            ibtnOptions.Left = cboCameras.Right + 8;

            // Centres the combo vertically on its label: a label at 0 with height 40 and a combo
            // 25 high give 0 + 20 - 12 = 8.
            cboCameras.Top = lblSelCam.Top + lblSelCam.Height / 2 - cboCameras.PreferredHeight / 2;

            //工具栏2
            cboOutputReso.Top = lblOutputReso.Top + lblOutputReso.Height / 2 - cboOutputReso.PreferredHeight / 2;
            cboOutputReso.Left = lblOutputReso.Right + 4;

            //右边栏
            tsOperToolbar.Width = picAudioShow.Width = DpiProcessor.GetScaledValue(200, ScaleXY.X);

            ResumeLayout();
        }

        /// <summary>
        /// The Start button text follows the state: Start when idle, Pause while recording, Resume
        /// while paused. UpdateLayout runs last because translated labels change their preferred
        /// widths.
        /// </summary>
        private void OnLanguageChanged()
        {
            DefaultText = App.Name;
            UpdateRecordingTime();

            tsbtnStart.Text = recording ? (Paused ? LangEx.Get("RecordResume") : LangEx.Get("RecordPause")) : LangEx.Get("RecordStart");
            tsbtnStop.Text = LangEx.Get("RecordStop");
            lblConnectCam.Text = LangEx.Get("RecordConnectCameraTip");
            lblSelCam.Text = LangEx.Get("RecordSelectCamera");
            lblOutputReso.Text = LangEx.Get("RecordOutputResolution");

            UpdateLayout();
        }
        #endregion //*方法*
    }
}
