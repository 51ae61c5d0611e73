/*
 * Runs a single webcam-recording window that previews the chosen camera, lets the user pick a
 * resolution, and starts, pauses, resumes and stops a webcam-only recording. Picking a camera runs
 * through the SelectedWebCamDevice setter, which restarts the preview and refills the resolution
 * list; picking a resolution reaches the device through SelectedDevicePropterty. Recording is
 * handed to RecordProcessor, and the form learns its real state only from the static Rec events it
 * binds in the constructor. Those handlers set the recording and Paused flags that decide what the
 * Start button does. A stop event closes the form, and closing clears the static instance so the
 * next ShowForm builds a fresh window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

using Zenvitor.Framework.Drawing;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Extensions;
using Zenvitor.Utils.Win32;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Recording;
using Zenvitor.ScreenCapture.Common;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Framework.Processors;
using Zenvitor.ScreenCaptureLanguage;

using log4net;


namespace Zenvitor.ScreenCapture.Forms
{
    public class WebcamRecordForm : RecControlBaseForm
    {
        /// <summary>
        /// Starting with an empty delegate lets StartRecording invoke the event with no null check,
        /// even when nobody has subscribed.
        /// </summary>
        public static event EventHandler OnRecordStarted = delegate { };

        /// <summary>
        /// Set true only by OnRecStart and cleared by OnRecError, OnRecStopping and
        /// OnCloseButtonClicked, so it follows engine callbacks rather than button clicks.
        /// </summary>
        private bool recording = false;

        private WebCamDevice selectedWebCamDevice = null;

        private WebCamDevice.DeviceProperty selectedDevicePropterty = null;


        private IContainer components;
        private Panel pnlControl;
        private Panel pnlCtrlBottom;
        private ToolStrip tsOperToolbar;
        private PictureBox picCamShow;
        private Panel pnlCtrlTop;
        private ComboBox cboOutputReso;
        private Label lblOutputReso;
        private ImageButton ibtnOptions;
        private ComboBox cboCameras;
        private Label lblSelCam;
        private ToolStripButton tsbtnStart;
        private ToolStripButton tsbtnStop;
        private Label lblConnectCam;
        private PictureBox picAudioShow;

        private static object instMutexObj = new object();
        private static WebcamRecordForm instance = null;


        /// <summary>
        /// One logger per form instance; every Rec event handler writes its arguments here.
        /// </summary>
        ILog log = LogManager.GetLogger(typeof(WebcamRecordForm));

        /// <summary>
        /// The Instance getter creates the form on first use, so this both builds and shows it;
        /// later calls reuse the open window until it is closed.
        /// </summary>
        public static void ShowForm()
        {
            WebcamRecordForm.Instance.Show();
            WebcamRecordForm.Instance.BringToFront();
        }

        internal static IRecord Record
        {
            // Reads the static field directly rather than through Instance, so asking for the
            // record never creates a form and yields null when none is open.
            get { return WebcamRecordForm.instance == null ? null : WebcamRecordForm.instance.StartedRecord; }
        }

        static private WebcamRecordForm Instance
        {
            get
            {
                // The lock keeps the check and the creation together, so two callers cannot each
                // construct a form.
                lock (WebcamRecordForm.instMutexObj)
                {
                    if (WebcamRecordForm.instance == null)
                    {
                        WebcamRecordForm.instance = new WebcamRecordForm();
                    }
                    return WebcamRecordForm.instance;
                }
            }
            set
            {
                lock (WebcamRecordForm.instMutexObj)
                {
                    WebcamRecordForm.instance = value;
                }
            }
        }

        /// <summary>
        /// Assigned only in StartRecording and never reset, so after a stop or error it still
        /// points at the last record created.
        /// </summary>
        internal IRecord StartedRecord { get; private set; }

        private WebCamDevice SelectedWebCamDevice
        {
            get
            {
                return this.selectedWebCamDevice;
            }
            set
            {
                // Re-selecting the same device does nothing; a real change passes the old device
                // along so its preview can be stopped and its ready handler removed.
                if (this.selectedWebCamDevice != value)
                {
                    WebCamDevice prvDevice = this.selectedWebCamDevice;
                    this.selectedWebCamDevice = value;
                    // The field already holds the new device when this runs, so code inside the
                    // callback that reads the property or field sees the new value.
                    this.OnSelectedWebcamDeviceChanged(prvDevice, this.selectedWebCamDevice);
                }
            }
        }

        private WebCamDevice.DeviceProperty SelectedDevicePropterty
        {
            get
            {
                return this.selectedDevicePropterty;
            }
            set
            {
                // The reference check means choosing the same DeviceProperty object again does not
                // re-apply the resolution.
                if (this.selectedDevicePropterty != value)
                {
                    this.selectedDevicePropterty = value;
                    this.OnSelectedDeviceProptertyChanged();
                }
            }
        }


        private WebcamRecordForm()
        {
            this.InitializeComponent();

            this.Text = DefaultText;

            this.Font = GloableConfig.Fonts.Font12;
            this.lblConnectCam.Font = GloableConfig.Fonts.Font18;
            this.tsOperToolbar.Renderer = new RecControlToolStripRender();
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;

            // Fills the camera list but selects nothing; the first camera is picked in OnShown,
            // which is what starts the preview.
            this.LoadWebcmaList();

            // Subscribes to static events, so these handlers stay attached until UnBindRecEvents
            // runs in OnFormClosing.
            this.BindRecEvents();

            this.AdjustToolStripItemSizes(this.tsOperToolbar, true);

            Lang.LanguageChanged += OnLanguageChanged;

            this.tsOperToolbar.MouseEnter += (param0, param1) => { this.pnlCtrlBottom.Focus(); };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs the language handler once at load so captions come from Lang and the labels are
            // re-laid out before the form is first seen.
            this.OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Setting SelectedIndex fires cboCameras_SelectedIndexChanged, which selects the
            // device and starts its preview; with no cameras, nothing is selected.
            if (this.cboCameras.Items.Count > 0)
                this.cboCameras.SelectedIndex = 0;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Cleanup runs only when the base class or a handler did not cancel the close; the
            // cancel flag is read after base.OnFormClosing so that decision is known.
            if (!e.Cancel)
            {
                // Ends the preview and drops every subscription to the device and to the static
                // Rec and Lang events, which would otherwise keep calling into this closed form.
                RecordProcessor.StopWebcamDevicePreview(this.SelectedWebCamDevice);
                if (this.SelectedWebCamDevice != null)
                    this.SelectedWebCamDevice.onDeviceReady -= this.OnWebcamDeviceReady;

                this.UnBindRecEvents();

                Lang.LanguageChanged -= OnLanguageChanged;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Clearing the singleton here is what lets ShowForm create a new window after this one
            // has closed.
            WebcamRecordForm.Instance = null;
        }

        protected override void OnCloseButtonClicked()
        {
            // Closing first runs OnFormClosing, which unbinds the Rec handlers unless the close is
            // cancelled; the stop below then no longer reaches this form's OnRecStopping.
            this.Close();

            if (this.recording)
            {
                RecordProcessor.StopRecording();
                this.recording = false;
            }
        }


        private void LoadWebcmaList()
        {
            this.cboCameras.Items.Clear();

            foreach (var device in RecordEnv.WebCamDevices)
            {
                this.cboCameras.Items.Add(device);
            }

            // With no cameras the form stays open but unusable: Start, the camera list and the
            // options button are disabled, and a centered hint image replaces the preview.
            if (this.cboCameras.Items.Count > 0)
            {
                this.lblConnectCam.Visible = false;
                this.tsbtnStart.Enabled = true;
            }
            else
            {
                this.tsbtnStart.Enabled = false;
                this.lblConnectCam.Visible = true;
                this.cboCameras.Enabled = this.ibtnOptions.Enabled = false;
                this.picCamShow.SizeMode = PictureBoxSizeMode.CenterImage;
                this.picCamShow.Image = Zenvitor.ScreenCapture.Properties.Resources.record_tip_connect_webcam;
            }
        }


        private void ibtnOptions_Click(object sender, EventArgs e)
        {
            if (this.SelectedWebCamDevice != null)
                this.SelectedWebCamDevice.DisplayPropertyPage(this);
        }

        private void tsbtnStart_Click(object sender, EventArgs e)
        {
            // One button handles three states: resume when paused, pause while recording,
            // otherwise start. For pause and resume it stays disabled until OnRecPaused or
            // OnRecResumed re-enables it, which blocks a second click before the engine answers.
            if (this.recording && this.Paused)
            {
                this.tsbtnStart.Enabled = false;
                RecordProcessor.ResumeRecording();
            }
            else if (this.recording && !this.Paused)
            {
                this.tsbtnStart.Enabled = false;
                RecordProcessor.PauseRecording();
            }
            else
            {
                this.StartRecording();
                // Both lists are locked as soon as start is requested, whatever the outcome;
                // OnRecError re-enables them if the start fails.
                this.cboCameras.Enabled = false;
                this.cboOutputReso.Enabled = false;
            }
        }

        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            if (this.recording)
                RecordProcessor.StopRecording();
        }


        private void cboCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Camera changes are ignored while recording, so the previewed device cannot be
            // swapped under an active record.
            if (!this.recording)
            {
                this.SelectedWebCamDevice = this.cboCameras.SelectedIndex != -1 ?
                    this.cboCameras.SelectedItem as WebCamDevice : null;
            }
            
        }

        private void cboOutputReso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolution changes are ignored while recording or when there is no device to apply
            // them to.
            if (this.recording || this.SelectedWebCamDevice == null)
                return;

            WebCamDevice.DeviceProperty devProp = this.cboOutputReso.SelectedItem as WebCamDevice.DeviceProperty;
            this.SelectedDevicePropterty = devProp;
        }

        private void OnSelectedWebcamDeviceChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            // The old device's preview is stopped and its ready handler removed before the new one
            // starts, so only one device feeds picCamShow.
            if (oldDevice != null)
            {
                RecordProcessor.StopWebcamDevicePreview(oldDevice);
                oldDevice.onDeviceReady -= this.OnWebcamDeviceReady;
            }

            // All three buttons start disabled; Start comes back only when OnWebcamDeviceReady
            // fires for the new device.
            this.tsbtnStart.Enabled = false;
            this.tsbtnStop.Enabled = false;
            this.ibtnOptions.Enabled = false;

            if (newDevice != null)
            {
                this.ibtnOptions.Enabled = true;
                this.selectedWebCamDevice.PausedImage = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_camera_paused;
                this.picCamShow.SizeMode = PictureBoxSizeMode.Zoom;

                // The display box is set before the preview starts, so the first preview frames
                // already have a target.
                this.SelectedWebCamDevice.Displaybox = this.picCamShow;
                RecordProcessor.StartWebcamDevicePreview(newDevice);
                newDevice.onDeviceReady += this.OnWebcamDeviceReady;
            }

            // Refilling the list selects its first entry, which runs
            // cboOutputReso_SelectedIndexChanged and applies that resolution to the new device.
            this.UpdateResolutionList();
        }

        private void OnSelectedDeviceProptertyChanged()
        {
            if (this.SelectedDevicePropterty != null)
            {
                // Passes the property's Index rather than the object, so the list order from
                // DeviceProperties is what the device receives.
                this.SelectedWebCamDevice.ChangeResolution(this.SelectedDevicePropterty.Index);
            }
        }


        private void UpdateResolutionList()
        {
            // Entries are rebuilt from the current device each time. A device with no properties
            // leaves the list empty, and the list is enabled only when it has entries.
            this.cboOutputReso.Items.Clear();

            if (this.SelectedWebCamDevice == null)
            {
                this.cboOutputReso.Enabled = false;
                return;
            }

            WebCamDevice.DeviceProperty[] devProperty = this.SelectedWebCamDevice.DeviceProperties;
            if (devProperty != null)
            {
                foreach (var devProp in devProperty)
                    this.cboOutputReso.Items.Add(devProp);
            }

            if (this.cboOutputReso.Items.Count > 0)
            {
                this.cboOutputReso.SelectedIndex = 0;
                this.cboOutputReso.Enabled = true;
            }
        }

        private string GetResolutionText(string devicePropText)
        {
            if (!string.IsNullOrEmpty(devicePropText))
            {
                // Extracts the first width-by-height token; for "640x480 YUY2" the match is
                // "640x480". Both digit runs may be empty, so any text with an x yields at least
                // "x".
                Regex regex = new Regex(@"\d*x\d*");
                Match match = regex.Match(devicePropText);
                if (match.Success)
                    return devicePropText.Substring(match.Index, match.Length);
            }
            return "";
        }

        private void UpdateFormSizeByResolution(string resolutionText)
        {
            if (string.IsNullOrEmpty(resolutionText))
                return;

            // A token such as "x" splits into two empty parts, TryParse fails on them and the form
            // keeps its current size.
            string[] resos = resolutionText.Split('x');
            if (resos.Length < 2)
                return;

            int videoWidth, videoHeight;
            if (!int.TryParse(resos[0], out videoWidth) || !int.TryParse(resos[1], out videoHeight))
                return;

            Size minSize = new Size(568, 362);

            this.Visible = false;

            // Each side follows the video unless it is under the minimum. For 1280x720 with the
            // designer padding of 32 and 5 and a control panel height of 80, the form becomes 1280
            // wide and 32+720+80+5=837 high; 320x240 gives 568x362.
            this.Width = videoWidth >= minSize.Width ? videoWidth : minSize.Width;
            this.Height = videoHeight >= minSize.Height ?
                this.Padding.Top + videoHeight + this.pnlControl.Height + this.Padding.Bottom : minSize.Height;

            var workRect = Screen.PrimaryScreen.WorkingArea;
            // Centers the form on the primary work area: a 1920x1040 area at the origin and a
            // 1280-wide form give Left = 0+960-640 = 320.
            this.Left = workRect.Left + workRect.Width / 2 - this.Width / 2;
            this.Top = workRect.Top + workRect.Height / 2 - this.Height / 2;

            this.Visible = true;
        }

        private void BindRecEvents()
        {
            // Each subscription here has a matching removal in UnBindRecEvents; adding a handler
            // to one means adding it to the other.
            Rec.onStart += this.OnRecStart;
            Rec.onError += this.OnRecError;
            Rec.onRecording += this.OnRecRecording;
            Rec.onPaused += this.OnRecPaused;
            Rec.onResume += this.OnRecResumed;
            Rec.onStopping += this.OnRecStopping;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= this.OnRecStart;
            Rec.onError -= this.OnRecError;
            Rec.onRecording -= this.OnRecRecording;
            Rec.onPaused -= this.OnRecPaused;
            Rec.onResume -= this.OnRecResumed;
            Rec.onStopping -= this.OnRecStopping;
        }


        private void OnRecStart(string identify)
        {
            this.log.InfoFormat("OnRecStart: {0}.", identify);

            // From this point the Start button means pause, and Stop becomes available.
            this.recording = true;
            this.Paused = false;
            this.tsbtnStart.Text = Lang.RecordPause;
            this.tsbtnStart.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_pause;

            this.tsbtnStop.Enabled = true;
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            this.log.ErrorFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            // An error returns the form to its idle state, re-enabling Start and both lists so the
            // user can retry or choose another device.
            this.recording = false;
            this.Paused = false;
            this.tsbtnStart.Enabled = true;
            this.tsbtnStart.Text = Lang.RecordStart;
            this.tsbtnStart.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_start;

            this.tsbtnStop.Enabled = false;
            this.cboCameras.Enabled = true;
            this.cboOutputReso.Enabled = true;
        }

        private void OnRecRecording(string identify, long millisecond)
        {
            // Only the elapsed time is stored here; no buttons or flags change.
            LastUpdateTime = millisecond;
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            this.log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

            this.Paused = true;
            this.LastUpdateTime = millisecond;
            this.tsbtnStart.Enabled = true;
            this.tsbtnStart.Text = Lang.RecordResume;
            // The start icon is reused for resume, while the caption tells the two apart.
            this.tsbtnStart.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_start;
        }

        private void OnRecResumed(string identify)
        {
            this.log.DebugFormat("OnRecResumed: {0}.", identify);

            this.Paused = false;
            this.tsbtnStart.Enabled = true;
            this.tsbtnStart.Text = Lang.RecordPause;
            this.tsbtnStart.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_pause;
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            this.log.InfoFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);

            try
            {
                // Flags are cleared before closing so OnCloseButtonClicked, if reached later, does
                // not stop again. Exceptions are logged rather than thrown, so a failure during
                // close does not propagate to whoever raised the event.
                this.recording = false;
                this.Paused = false;

                this.Close();
            }
            catch (Exception ex)
            {
                this.log.ErrorFormat("Error in OnRecStopping, {0}.", ex.Message);
            }
        }

        private void OnWebcamDeviceReady(WebCamDevice webcamDevice)
        {
            // The device raises this once its preview is ready; it is the only place Start is
            // re-enabled after a camera change.
            this.tsbtnStart.Enabled = true;
        }

        private void StartRecording()
        {
            // The device is read from the combo rather than SelectedWebCamDevice; when nothing is
            // selected, the method returns without creating a record.
            WebCamDevice recDevice = this.cboCameras.SelectedItem as WebCamDevice;
            if (recDevice == null)
                return;

            // The audio box shows only when an audio input is configured, and only then is it
            // given to the record for spectrum feedback.
            this.picAudioShow.Visible = RecordEnv.UsingAudioInput != enumAudioInput.None;

            this.StartedRecord = RecordFactory.CreateRecord(enumRecType.WebcamOnly);
            this.StartedRecord.RecOptions.WebcamDevice = recDevice;
            if (this.picAudioShow.Visible)
            {
                this.StartedRecord.RecOptions.AudioFeedbackDisplayBox = this.picAudioShow;
                this.StartedRecord.RecOptions.AudioFeedbackType = enumAudioFeedback.AudioSpectrum;
            }
            // Builds the path from the auto-save folder, a date-time file name and the lower-cased
            // format, so a format of "MP4" yields a ".mp4" file.
            this.StartedRecord.RecOptions.OutputFile = System.IO.Path.Combine(
                GloableConfig.OutputAutoSaveDir, 
                string.Format("{0}.{1}", 
                    FileNameProcessor.GenerateFileName(FileNameRule.Datetime), 
                    GloableConfig.RecVideoFileFormat.ToLower()));

            // Subscribers are told only when the processor accepts the record; the recording flag
            // itself waits for OnRecStart.
            if (RecordProcessor.StartRecording(this.StartedRecord))
            {
                WebcamRecordForm.OnRecordStarted(this, new EventArgs());
            }
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Both labels take the wider preferred width so the two combo boxes line up in one
            // column.
            int labelWidth = Math.Max(this.lblSelCam.PreferredWidth, this.lblOutputReso.PreferredWidth);
            this.lblSelCam.Width = this.lblOutputReso.Width = labelWidth;
            this.cboCameras.Left = this.lblSelCam.Right + 4;
            this.ibtnOptions.Left = this.cboCameras.Right + 8;
            // Centers each combo on its label: a label at top 0 and 40 high with a 25-high combo
            // gives 0+20-12 = 8.
            this.cboCameras.Top = this.lblSelCam.Top + this.lblSelCam.Height / 2 -
                                this.cboCameras.PreferredHeight / 2;

            this.cboOutputReso.Top = this.lblOutputReso.Top + this.lblOutputReso.Height / 2 -
                                     this.cboOutputReso.PreferredHeight / 2;
            this.cboOutputReso.Left = this.lblOutputReso.Right + 4;

            this.tsOperToolbar.Width = this.pnlCtrlBottom.Width / 2;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.DefaultText = App.Name;
            this.UpdateRecordingTime();
            // Nested choice: not recording gives Start, recording and paused gives Resume,
            // recording and running gives Pause.
            this.tsbtnStart.Text = recording ? this.Paused ? Lang.RecordResume : Lang.RecordPause : Lang.RecordStart;
            this.tsbtnStop.Text = Lang.RecordStop;

            this.lblConnectCam.Text = Lang.RecordConnectCameraTip;
            this.lblSelCam.Text = Lang.RecordSelectCamera;
            this.lblOutputReso.Text = Lang.RecordOutputResolution;
            // Translated label text changes preferred widths, so the layout is recomputed after
            // each language change.
            this.UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposes the designer container; the device and event cleanup happens earlier,
                // in OnFormClosing.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picCamShow = new System.Windows.Forms.PictureBox();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.pnlCtrlBottom = new System.Windows.Forms.Panel();
            this.tsOperToolbar = new System.Windows.Forms.ToolStrip();
            this.tsbtnStop = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStart = new System.Windows.Forms.ToolStripButton();
            this.cboOutputReso = new System.Windows.Forms.ComboBox();
            this.lblOutputReso = new System.Windows.Forms.Label();
            this.pnlCtrlTop = new System.Windows.Forms.Panel();
            this.picAudioShow = new System.Windows.Forms.PictureBox();
            this.ibtnOptions = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.cboCameras = new System.Windows.Forms.ComboBox();
            this.lblSelCam = new System.Windows.Forms.Label();
            this.lblConnectCam = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).BeginInit();
            this.pnlControl.SuspendLayout();
            this.pnlCtrlBottom.SuspendLayout();
            this.tsOperToolbar.SuspendLayout();
            this.pnlCtrlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioShow)).BeginInit();
            this.SuspendLayout();
            // 
            // picCamShow
            // 
            this.picCamShow.BackColor = System.Drawing.Color.Black;
            this.picCamShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCamShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCamShow.Location = new System.Drawing.Point(5, 32);
            this.picCamShow.Name = "picCamShow";
            this.picCamShow.Size = new System.Drawing.Size(838, 415);
            this.picCamShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCamShow.TabIndex = 5;
            this.picCamShow.TabStop = false;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.pnlCtrlBottom);
            this.pnlControl.Controls.Add(this.pnlCtrlTop);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(5, 507);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(838, 80);
            this.pnlControl.TabIndex = 4;
            // 
            // pnlCtrlBottom
            // 
            this.pnlCtrlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlCtrlBottom.Controls.Add(this.tsOperToolbar);
            this.pnlCtrlBottom.Controls.Add(this.cboOutputReso);
            this.pnlCtrlBottom.Controls.Add(this.lblOutputReso);
            this.pnlCtrlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCtrlBottom.Location = new System.Drawing.Point(0, 40);
            this.pnlCtrlBottom.Name = "pnlCtrlBottom";
            this.pnlCtrlBottom.Size = new System.Drawing.Size(838, 40);
            this.pnlCtrlBottom.TabIndex = 1;
            // 
            // tsOperToolbar
            // 
            this.tsOperToolbar.AutoSize = false;
            this.tsOperToolbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsOperToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOperToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnStop,
            this.tsbtnStart});
            this.tsOperToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOperToolbar.Location = new System.Drawing.Point(626, 0);
            this.tsOperToolbar.Name = "tsOperToolbar";
            this.tsOperToolbar.Size = new System.Drawing.Size(212, 40);
            this.tsOperToolbar.TabIndex = 0;
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnStop.AutoToolTip = false;
            this.tsbtnStop.Enabled = false;
            this.tsbtnStop.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_stop;
            this.tsbtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.tsbtnStop.Size = new System.Drawing.Size(60, 37);
            this.tsbtnStop.Text = "Stop";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtnStart
            // 
            this.tsbtnStart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnStart.AutoToolTip = false;
            this.tsbtnStart.Enabled = false;
            this.tsbtnStart.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_start;
            this.tsbtnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStart.Name = "tsbtnStart";
            this.tsbtnStart.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.tsbtnStart.Size = new System.Drawing.Size(60, 37);
            this.tsbtnStart.Text = "Start";
            this.tsbtnStart.Click += new System.EventHandler(this.tsbtnStart_Click);
            // 
            // cboOutputReso
            // 
            this.cboOutputReso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutputReso.Enabled = false;
            this.cboOutputReso.FormattingEnabled = true;
            this.cboOutputReso.Location = new System.Drawing.Point(140, 6);
            this.cboOutputReso.Name = "cboOutputReso";
            this.cboOutputReso.Size = new System.Drawing.Size(141, 25);
            this.cboOutputReso.TabIndex = 3;
            this.cboOutputReso.SelectedIndexChanged += new System.EventHandler(this.cboOutputReso_SelectedIndexChanged);
            // 
            // lblOutputReso
            // 
            this.lblOutputReso.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOutputReso.Location = new System.Drawing.Point(0, 0);
            this.lblOutputReso.Name = "lblOutputReso";
            this.lblOutputReso.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblOutputReso.Size = new System.Drawing.Size(134, 40);
            this.lblOutputReso.TabIndex = 1;
            this.lblOutputReso.Text = "Output resolution:";
            this.lblOutputReso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCtrlTop
            // 
            this.pnlCtrlTop.Controls.Add(this.picAudioShow);
            this.pnlCtrlTop.Controls.Add(this.ibtnOptions);
            this.pnlCtrlTop.Controls.Add(this.cboCameras);
            this.pnlCtrlTop.Controls.Add(this.lblSelCam);
            this.pnlCtrlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCtrlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlCtrlTop.Name = "pnlCtrlTop";
            this.pnlCtrlTop.Size = new System.Drawing.Size(838, 40);
            this.pnlCtrlTop.TabIndex = 4;
            // 
            // picAudioShow
            // 
            this.picAudioShow.Dock = System.Windows.Forms.DockStyle.Right;
            this.picAudioShow.Location = new System.Drawing.Point(637, 0);
            this.picAudioShow.Name = "picAudioShow";
            this.picAudioShow.Size = new System.Drawing.Size(201, 40);
            this.picAudioShow.TabIndex = 3;
            this.picAudioShow.TabStop = false;
            this.picAudioShow.Visible = false;
            // 
            // ibtnOptions
            // 
            this.ibtnOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibtnOptions.ImageDown = Zenvitor.ScreenCapture.Properties.Resources.record_btn_camopt_hover;
            this.ibtnOptions.ImageHover = Zenvitor.ScreenCapture.Properties.Resources.record_btn_camopt_hover;
            this.ibtnOptions.ImageNormal = Zenvitor.ScreenCapture.Properties.Resources.record_btn_camopt_normal;
            this.ibtnOptions.Location = new System.Drawing.Point(356, 12);
            this.ibtnOptions.Name = "ibtnOptions";
            this.ibtnOptions.Size = new System.Drawing.Size(16, 16);
            this.ibtnOptions.TabIndex = 2;
            this.ibtnOptions.Click += new System.EventHandler(this.ibtnOptions_Click);
            // 
            // cboCameras
            // 
            this.cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCameras.FormattingEnabled = true;
            this.cboCameras.ItemHeight = 17;
            this.cboCameras.Location = new System.Drawing.Point(140, 7);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.Size = new System.Drawing.Size(210, 25);
            this.cboCameras.TabIndex = 1;
            this.cboCameras.SelectedIndexChanged += new System.EventHandler(this.cboCameras_SelectedIndexChanged);
            // 
            // lblSelCam
            // 
            this.lblSelCam.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelCam.Location = new System.Drawing.Point(0, 0);
            this.lblSelCam.Name = "lblSelCam";
            this.lblSelCam.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblSelCam.Size = new System.Drawing.Size(134, 40);
            this.lblSelCam.TabIndex = 0;
            this.lblSelCam.Text = "Select web camera:";
            this.lblSelCam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConnectCam
            // 
            this.lblConnectCam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblConnectCam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblConnectCam.Location = new System.Drawing.Point(5, 447);
            this.lblConnectCam.Name = "lblConnectCam";
            this.lblConnectCam.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.lblConnectCam.Size = new System.Drawing.Size(838, 60);
            this.lblConnectCam.TabIndex = 6;
            this.lblConnectCam.Text = "Please connect a webcam";
            this.lblConnectCam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // WebcamRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(848, 592);
            this.Controls.Add(this.picCamShow);
            this.Controls.Add(this.lblConnectCam);
            this.Controls.Add(this.pnlControl);
            this.MinimizeBox = true;
            this.Name = "WebcamRecordForm";
            this.Padding = new System.Windows.Forms.Padding(5, 32, 5, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebcamRecordForm";
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlCtrlBottom.ResumeLayout(false);
            this.tsOperToolbar.ResumeLayout(false);
            this.tsOperToolbar.PerformLayout();
            this.pnlCtrlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAudioShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
