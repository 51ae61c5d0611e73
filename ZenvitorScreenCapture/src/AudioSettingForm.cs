/*
 * Lets the user pick a playback device and a recording device, shows each one's live level in a
 * meter, and on OK applies and stores the volume set in each meter along with the chosen devices.
 * OnLoad fills both lists and then starts a background thread. That thread reads the selections on
 * the UI thread, starts monitoring both devices, and every 300 ms marshals UpdateControl onto the
 * UI thread to refresh the meters. The fields lastSysSound and lastMicrophone are shared by that
 * thread, the selection handlers and btnOk_Click. OnClosed ends the thread and stops monitoring
 * both devices.
 */
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.Utils.Record;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class AudioSettingForm : FrameForm
    {
        private Thread volumeThread;
        private AudioDevice lastSysSound;
        private AudioDevice lastMicrophone;
        private IContainer components;
        private VolumeLevelingProgressBar pgbSysAudio;
        private Label lblSysAudio;
        private RoundDropDownList cboSysAudio;
        private RoundDropDownList cboMicrophone;
        private VolumeLevelingProgressBar pgbMicrophone;
        private ImageButton btnSysAudio;
        private ImageButton btnMicrophone;
        private CustomButton btnCancel;
        private CustomButton btnOk;
        private Label lblMicrophone;
        /// <summary>
        /// Full scale for raw volumes: device readings and stored config volumes are divided by it
        /// to get the meters' 0..1 range, e.g. 16384 / 32767 ≈ 0.5.
        /// </summary>
        private static readonly int VolumeMax = 32767;

        public AudioSettingForm()
        {
            this.InitializeComponent();
            this.LoadVisiualStyles();
            // Hooked up in the constructor, so any selection change, including those
            // LoadAudioDevices makes, swaps the monitored device.
            this.cboSysAudio.ComboBox.SelectedIndexChanged += new EventHandler(cboSysAudio_SelectedIndexChanged);
            this.cboMicrophone.ComboBox.SelectedIndexChanged += new EventHandler(cboMicrophone_SelectedIndexChanged);
        }

        #region protected functions

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The lists must be filled and selected before the thread starts, because ShowVolume
            // resolves its devices from the current selections.
            LoadAudioDevices();
            this.volumeThread = new Thread(new ThreadStart(ShowVolume));
            this.volumeThread.Start();
            // Texts change label widths, and OnLanguageChanged ends with UpdateLayout, which
            // depends on those widths.
            this.OnLanguageChanged();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // ShowVolume loops forever, so Abort is the only way it ends. Join waits for it to
            // stop before monitoring is torn down below.
            if (this.volumeThread != null && this.volumeThread.IsAlive)
            {
                this.volumeThread.Abort();
                this.volumeThread.Join();
            }

            RecAudio.StopMonitorDeviceVolume(lastMicrophone, true);
            RecAudio.StopMonitorDeviceVolume(lastSysSound, true);
        }

        #endregion

        #region private functions

        /// <summary>
        /// Runs on volumeThread. Control reads go through SafeInvokeCallback because the combo
        /// boxes belong to the UI thread, while StartMonitorDeviceVolume runs on this thread. The
        /// loop has no exit and relies on the Abort in OnClosed.
        /// </summary>
        private void ShowVolume()
        {
            ControlExt.SafeInvokeCallback(this, new Action(() =>
            {
                // Index 0 is the localized default entry, so it maps to the system default device;
                // index 2, for example, is the second playback device added.
                lastSysSound = cboSysAudio.ComboBox.SelectedIndex > 0 ? cboSysAudio.ComboBox.SelectedItem as AudioDevice : RecAudio.DefaultPlaybackDevice;
            }));

            RecAudio.StartMonitorDeviceVolume(lastSysSound);

            ControlExt.SafeInvokeCallback(this, new Action(() =>
            {
                lastMicrophone = cboMicrophone.ComboBox.SelectedIndex > 0 ? cboMicrophone.ComboBox.SelectedItem as AudioDevice : RecAudio.DefaultRecordingDevice;
            }));

            RecAudio.StartMonitorDeviceVolume(lastMicrophone);


            while (true)
            {
                // Invoke blocks until UpdateControl has run on the UI thread, so refreshes never
                // pile up faster than one per 300 ms.
                this.Invoke(new Action(UpdateControl));
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Scales each device reading to the meter's 0..1 range; a reading of 32767 fills the
        /// meter. A null device leaves its meter at its last value.
        /// </summary>
        private void UpdateControl()
        {
            if (lastSysSound != null)
            {
                pgbSysAudio.RealtimeVolumeValue = lastSysSound.GetVolume() / ((float)VolumeMax);
            }

            if (lastMicrophone != null)
            {
                pgbMicrophone.RealtimeVolumeValue = lastMicrophone.GetVolume() / ((float)VolumeMax);
            }
        }

        /// <summary>
        /// Rebuilds both lists with the default entry at index 0 and devices in RecordEnv order. A
        /// device is preselected only when a custom device is in use and it matches; otherwise
        /// index 0 is chosen.
        /// </summary>
        private void LoadAudioDevices()
        {
            this.cboSysAudio.ComboBox.Items.Clear();
            this.cboMicrophone.ComboBox.Items.Clear();
            this.cboSysAudio.ComboBox.Items.Add(LangEx.Get("CommDefault"));
            this.cboMicrophone.ComboBox.Items.Add(LangEx.Get("CommDefault"));
            foreach (AudioDevice dev in RecordEnv.AudioDevices)
            {
                if (dev != null)
                {
                    if (dev.Type == enumAudioDeviceType.Playback)
                    {
                        int index = this.cboSysAudio.ComboBox.Items.Add(dev);
                        if (RecordEnv.IsUsingCustomSystemSoundDevice && RecordEnv.UsingSystemSoundDevice == dev)
                        {
                            this.cboSysAudio.ComboBox.SelectedIndex = index;
                        }
                    }
                    else if (dev.Type == enumAudioDeviceType.Recording)
                    {
                        int index = this.cboMicrophone.ComboBox.Items.Add(dev);
                        if (RecordEnv.IsUsingCustomMicrophoneDevice && RecordEnv.UsingMicrophoneDevice == dev)
                        {
                            this.cboMicrophone.ComboBox.SelectedIndex = index;
                        }
                    }
                }
            }

            if (this.cboSysAudio.ComboBox.SelectedIndex == -1)
            {
                this.cboSysAudio.ComboBox.SelectedIndex = 0;
            }
            if (this.cboMicrophone.ComboBox.SelectedIndex == -1)
            {
                this.cboMicrophone.ComboBox.SelectedIndex = 0;
            }

            // A count of 1 means only the default entry exists, so the list is disabled.
            this.cboSysAudio.Enabled = cboSysAudio.ComboBox.Items.Count > 1;

            this.cboMicrophone.Enabled = cboMicrophone.ComboBox.Items.Count > 1;

            // Stored volumes use the 0..VolumeMax scale, e.g. 32767 gives a full setting of 1.0.
            pgbSysAudio.SettingVolumeValue = (float)AppConfig.RecLastSysSoundVolume / ((float)VolumeMax);

            pgbMicrophone.SettingVolumeValue = (float)AppConfig.RecLastMicrophoneVolume / ((float)VolumeMax);
        }

        // control the Audio Device
        private void Audio_Click(object sender, EventArgs e)
        {
            // Dispatches on the control Name set in InitializeComponent, so renaming either button
            // silently makes its click do nothing. Each case opens the Sound control panel through
            // rundll32 with its own argument.
            switch ((sender as ImageButton).Name)
            {
                case "btnSysAudio":
                    Process.Start("rundll32.exe", "shell32.dll,Control_RunDLL mmsys.cpl @1");
                    break;
                case "btnMicrophone":
                    Process.Start("rundll32.exe", "shell32.dll,Control_RunDLL mmsys.cpl,,1");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stops the old device before starting the new one, so only the selected device is
        /// monitored. UpdateControl then reads lastSysSound on its next tick.
        /// </summary>
        private void cboSysAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecAudio.StopMonitorDeviceVolume(lastSysSound, true);
            lastSysSound = cboSysAudio.ComboBox.SelectedIndex > 0 ? cboSysAudio.ComboBox.SelectedItem as AudioDevice : RecAudio.DefaultPlaybackDevice;
            RecAudio.StartMonitorDeviceVolume(lastSysSound);
        }

        private void cboMicrophone_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecAudio.StopMonitorDeviceVolume(lastMicrophone, true);
            lastMicrophone = cboMicrophone.ComboBox.SelectedIndex > 0 ? cboMicrophone.ComboBox.SelectedItem as AudioDevice : RecAudio.DefaultRecordingDevice;
            RecAudio.StartMonitorDeviceVolume(lastMicrophone);
        }

        /// <summary>
        /// The meter setting is passed to VolumeSet as a percent, e.g. 0.75 gives 75. The same
        /// setting is stored on the VolumeMax scale, truncated: 0.75 × 32767 = 24575.25, stored as
        /// 24575. A null device leaves the previous RecordEnv choice unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            RecAudio.VolumeSet(enumAudioDeviceType.Playback, (int)(this.pgbSysAudio.SettingVolumeValue * 100));
            RecAudio.VolumeSet(enumAudioDeviceType.Recording, (int)(this.pgbMicrophone.SettingVolumeValue * 100));

            AppConfig.RecLastMicrophoneVolume = (int)(this.pgbMicrophone.SettingVolumeValue * ((float)VolumeMax));
            AppConfig.RecLastSysSoundVolume = (int)(this.pgbSysAudio.SettingVolumeValue * ((float)VolumeMax));

            if (lastSysSound != null)
            {
                RecordEnv.UsingSystemSoundDevice = lastSysSound;
            }

            if (lastMicrophone != null)
            {
                RecordEnv.UsingMicrophoneDevice = lastMicrophone;
            }

            this.Close();
        }

        private void LoadVisiualStyles()
        {
            this.Font = Fonts.Font12;
            // The header height is DPI-scaled so it matches the scaled controls.
            this.HeaderHeight = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            this.IconImage = ResMgr.Table.TitleVolume;

            this.cboSysAudio.ComboBox.ForeColor = this.cboMicrophone.ComboBox.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);

            this.btnMicrophone.ImageSize = this.btnSysAudio.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            this.btnSysAudio.SetImages(ResMgr.Table.SelectFolderNormal, ResMgr.Table.SelectFolderHover, ResMgr.Table.SelectFolderDown);
            this.btnMicrophone.SetImages(ResMgr.Table.SelectFolderNormal, ResMgr.Table.SelectFolderHover, ResMgr.Table.SelectFolderDown);
        }

        /// <summary>
        /// Centers each label on its combo box, e.g. (32 − 17) / 2 = 7 px down. Combo boxes and
        /// meters start 4 scaled px right of the wider label, and the folder buttons sit 8 px right
        /// of the meters.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            int maxRight = Math.Max(this.lblSysAudio.Right, this.lblMicrophone.Right);
            this.lblSysAudio.Top = this.cboSysAudio.Top + (this.cboSysAudio.Height - this.lblSysAudio.Height) / 2;
            this.lblMicrophone.Top = this.cboMicrophone.Top + (this.cboMicrophone.Height - this.lblMicrophone.Height) / 2;
            var left = this.pgbSysAudio.Left = this.pgbMicrophone.Left = maxRight + DpiProcessor.GetScaledValue(4, ScaleXY.X);
            this.cboMicrophone.Left = this.cboSysAudio.Left = left;
            this.btnMicrophone.Left = this.btnSysAudio.Left = this.pgbSysAudio.Right + DpiProcessor.GetScaledValue(8, ScaleXY.X);

            //update Form Size
            left = this.lblSysAudio.Left;
            // The form width mirrors the labels' left margin on the right of the buttons; both
            // buttons share one Left value, so btnSysAudio stands for both.
            this.Width = this.btnSysAudio.Right + left;

            // OK is right-aligned with that same margin, and Cancel sits 20 scaled px to its left.
            this.btnOk.Left = this.Width - this.btnOk.Width - left;
            this.btnCancel.Left = this.btnOk.Left - this.btnCancel.Width - DpiProcessor.GetScaledValue(20, ScaleXY.X);
            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("RecordVolume");
            this.lblMicrophone.Text = LangEx.Get("OptionsMicrophone");
            this.lblSysAudio.Text = LangEx.Get("OptionsSystemSound");
            this.btnOk.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");

            UpdateLayout();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design-time positions here are provisional. UpdateLayout recomputes horizontal placement
        /// and form width after the texts are localized.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AudioSettingForm));
            this.pgbSysAudio = new Zenvitor.ScreenCapture.Controls.VolumeLevelingProgressBar();
            this.lblSysAudio = new System.Windows.Forms.Label();
            this.cboSysAudio = new Zenvitor.ScreenCapture.Controls.RoundDropDownList();
            this.cboMicrophone = new Zenvitor.ScreenCapture.Controls.RoundDropDownList();
            this.pgbMicrophone = new Zenvitor.ScreenCapture.Controls.VolumeLevelingProgressBar();
            this.btnSysAudio = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.btnMicrophone = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.lblMicrophone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pgbSysAudio
            // 
            this.pgbSysAudio.Count = 40;
            this.pgbSysAudio.Location = new System.Drawing.Point(80, 104);
            this.pgbSysAudio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgbSysAudio.Name = "pgbSysAudio";
            this.pgbSysAudio.RealtimeVolumeValue = 0F;
            this.pgbSysAudio.SettingVolumeValue = 0F;
            this.pgbSysAudio.ShowPercentValue = false;
            this.pgbSysAudio.ShowSmallRect = true;
            this.pgbSysAudio.Size = new System.Drawing.Size(474, 46);
            this.pgbSysAudio.TabIndex = 0;
            this.pgbSysAudio.VerticalLineSpace = 32;
            // 
            // lblSysAudio
            // 
            this.lblSysAudio.AutoSize = true;
            this.lblSysAudio.Location = new System.Drawing.Point(20, 79);
            this.lblSysAudio.Margin = new System.Windows.Forms.Padding(0);
            this.lblSysAudio.Name = "lblSysAudio";
            this.lblSysAudio.Size = new System.Drawing.Size(89, 17);
            this.lblSysAudio.TabIndex = 1;
            this.lblSysAudio.Text = "System sound";
            // 
            // cboSysAudio
            // 
            this.cboSysAudio.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboSysAudio.Location = new System.Drawing.Point(80, 64);
            this.cboSysAudio.Name = "cboSysAudio";
            this.cboSysAudio.Size = new System.Drawing.Size(474, 32);
            this.cboSysAudio.TabIndex = 3;
            // 
            // cboMicrophone
            // 
            this.cboMicrophone.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboMicrophone.Location = new System.Drawing.Point(80, 172);
            this.cboMicrophone.Name = "cboMicrophone";
            this.cboMicrophone.Size = new System.Drawing.Size(474, 32);
            this.cboMicrophone.TabIndex = 4;
            // 
            // pgbMicrophone
            // 
            this.pgbMicrophone.Count = 40;
            this.pgbMicrophone.Location = new System.Drawing.Point(80, 212);
            this.pgbMicrophone.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pgbMicrophone.Name = "pgbMicrophone";
            this.pgbMicrophone.RealtimeVolumeValue = 0F;
            this.pgbMicrophone.SettingVolumeValue = 0F;
            this.pgbMicrophone.ShowPercentValue = false;
            this.pgbMicrophone.ShowSmallRect = true;
            this.pgbMicrophone.Size = new System.Drawing.Size(474, 46);
            this.pgbMicrophone.TabIndex = 5;
            this.pgbMicrophone.VerticalLineSpace = 32;
            // 
            // btnSysAudio
            // 
            this.btnSysAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSysAudio.ImageDown = null;
            this.btnSysAudio.ImageHover = null;
            this.btnSysAudio.ImageNormal = null;
            this.btnSysAudio.Location = new System.Drawing.Point(564, 72);
            this.btnSysAudio.Margin = new System.Windows.Forms.Padding(4);
            this.btnSysAudio.Name = "btnSysAudio";
            this.btnSysAudio.Size = new System.Drawing.Size(16, 16);
            this.btnSysAudio.TabIndex = 6;
            this.btnSysAudio.Click += new System.EventHandler(this.Audio_Click);
            // 
            // btnMicrophone
            // 
            this.btnMicrophone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicrophone.ImageDown = null;
            this.btnMicrophone.ImageHover = null;
            this.btnMicrophone.ImageNormal = null;
            this.btnMicrophone.Location = new System.Drawing.Point(564, 180);
            this.btnMicrophone.Margin = new System.Windows.Forms.Padding(4);
            this.btnMicrophone.Name = "btnMicrophone";
            this.btnMicrophone.Size = new System.Drawing.Size(16, 16);
            this.btnMicrophone.TabIndex = 7;
            this.btnMicrophone.Click += new System.EventHandler(this.Audio_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(396, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(495, 304);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 28);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMicrophone
            // 
            this.lblMicrophone.AutoSize = true;
            this.lblMicrophone.BackColor = System.Drawing.Color.White;
            this.lblMicrophone.Location = new System.Drawing.Point(20, 207);
            this.lblMicrophone.Margin = new System.Windows.Forms.Padding(0);
            this.lblMicrophone.Name = "lblMicrophone";
            this.lblMicrophone.Size = new System.Drawing.Size(79, 17);
            this.lblMicrophone.TabIndex = 15;
            this.lblMicrophone.Text = "Microphone";
            // 
            // AudioSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.lblMicrophone);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnMicrophone);
            this.Controls.Add(this.btnSysAudio);
            this.Controls.Add(this.pgbMicrophone);
            this.Controls.Add(this.cboMicrophone);
            this.Controls.Add(this.cboSysAudio);
            this.Controls.Add(this.lblSysAudio);
            this.Controls.Add(this.pgbSysAudio);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(1920, 1020);
            this.Name = "AudioSettingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.Text = "AudioSettingForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
