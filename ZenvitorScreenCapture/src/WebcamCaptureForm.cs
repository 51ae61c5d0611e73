/*
 * Single-instance window that previews a webcam, lets the user pick the camera and its capture
 * resolution, and saves a snapshot to the auto-save folder before opening it in the image editor.
 * ShowForm creates at most one instance at a time (showingInstance is cleared on close) and shows
 * it modeless or modal depending on the owner. Choosing a camera in cboCameras sets
 * SelectedWebCamDevice, whose change handler stops the old preview, starts the new one and refills
 * the resolution list. Choosing a resolution sets SelectedDevicePropterty, which applies it to the
 * device and resizes the form. The shot button stays disabled until the selected device raises its
 * ready event.
 */
using Zenvitor.Utils.Record;
using log4net;
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class WebcamCaptureForm : FrameForm
    {
        /// <summary>
        /// Open instance reused by ShowForm; set back to null in OnFormClosing when the close is
        /// not cancelled.
        /// </summary>
        private static WebcamCaptureForm showingInstance = null;
        private ILog log = LogManager.GetLogger(typeof(WebcamCaptureForm));
        private WebCamDevice selectedWebCamDevice = null;
        private WebCamDevice.DeviceProperty selectedDevicePropterty = null;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlControl;
        private Panel pnlCtrlBottom;
        private Panel pnlCtrlTop;
        private Controls.CameraShowBox picCamShow;
        private ComboBox cboOutputReso;
        private Label lblOutputReso;
        private Controls.ImageButton ibtnOptions;
        private ComboBox cboCameras;
        private Label lblSelCam;
        private Controls.ToolStripEx tsOperToolbar;
        private ToolStripButton tsbtnShot;
        private Label lblConnectCam;

        /// <summary>
        /// Private, so instances are made only through ShowForm. Reading Handle creates the window,
        /// so the screen holding it can cap MaximumSize at its working area.
        /// </summary>
        private WebcamCaptureForm()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            this.lblConnectCam.Font = Fonts.Font18;
            this.tsOperToolbar.Renderer = new Controls.RecControlToolStripRender(false);
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
            // The list is only filled here; the first camera is selected later in OnShown, once
            // the window is visible.
            LoadWebcmaList();
        }

        /// <summary>
        /// With no owner the form is modeless and placed by OnLoad; with a hidden or minimized
        /// owner it is modal and centered on screen; otherwise it is modal and centered over the
        /// owner.
        /// </summary>
        public static void ShowForm(Form ownerForm)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            WebcamCaptureForm frmInstance = new WebcamCaptureForm();
            // Set before showing because ShowDialog blocks until close, so a repeat call in the
            // meantime only brings this window to the front.
            showingInstance = frmInstance;
            if (ownerForm == null)
            {
                frmInstance.StartPosition = FormStartPosition.Manual;
                frmInstance.Show();
            }
            else if (!ownerForm.Visible || ownerForm.WindowState == FormWindowState.Minimized)
            {
                frmInstance.StartPosition = FormStartPosition.CenterScreen;
                frmInstance.ShowDialog();
            }
            else
            {
                frmInstance.StartPosition = FormStartPosition.CenterParent;
                frmInstance.ShowDialog(ownerForm);
            }
        }

        // 选择的摄像头
        private WebCamDevice SelectedWebCamDevice
        {
            get { return selectedWebCamDevice; }
            set
            {
                // Reference comparison: choosing the device that is already selected leaves the
                // preview running untouched.
                if (selectedWebCamDevice != value)
                {
                    var oldDevice = selectedWebCamDevice;
                    selectedWebCamDevice = value;
                    OnSelectedWebcamDeviceChanged(oldDevice, selectedWebCamDevice);
                }
            }
        }

        // 选择的摄像头设备属性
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
            // Manual start comes only from an ownerless ShowForm. Centering uses full screen
            // bounds, e.g. a 1920x1080 screen at the origin and an 860x630 form give location
            // (530, 225).
            if (this.StartPosition == FormStartPosition.Manual)
            {
                Rectangle rScreen = Screen.FromHandle(this.Handle).Bounds;
                this.Location = new Point(rScreen.Left + (rScreen.Width - this.Size.Width) / 2, rScreen.Top + (rScreen.Height - this.Size.Height) / 2);
            }
            // Every later resize, including those made by UpdateFormSizeByResolution, re-runs the
            // control layout.
            this.SizeChanged += (a, b) => UpdateLayout();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.cboCameras.Items.Count > 0)
            {
                // Selecting index 0 raises cboCameras_SelectedIndexChanged, which starts the
                // preview; with no cameras the form is only centered.
                this.cboCameras.SelectedIndex = 0;
            }
            else
            {
                CenterScreen();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs only when the close goes ahead: the preview is stopped, the static language
            // event is unhooked so it no longer references this form, and the slot is freed for a
            // new instance.
            if (!e.Cancel)
            {
                // 关闭相机
                RecordProcessor.StopWebcamDevicePreview(SelectedWebCamDevice);
                LanguageProcessor.LanguageChanged -= OnLanguageChanged;
                showingInstance = null;
            }
        }

        /// <summary>
        /// 加载摄像头列表
        /// </summary>
        private void LoadWebcmaList()
        {
            // With no cameras the selectors and shot button are disabled and a connect-webcam tip
            // image is shown in place of the preview.
            cboCameras.Items.Clear();
            foreach (WebCamDevice dev in RecordEnv.WebCamDevices)
            {
                cboCameras.Items.Add(dev);
            }

            if (cboCameras.Items.Count > 0)
            {
                lblConnectCam.Visible = false;
                tsbtnShot.Enabled = true;
            }
            else
            {
                tsbtnShot.Enabled = false;
                lblConnectCam.Visible = true;
                cboCameras.Enabled = ibtnOptions.Enabled = false;
                picCamShow.SizeMode = PictureBoxSizeMode.CenterImage;
                picCamShow.Image = Properties.Resources.record_tip_connect_webcam;
            }
        }

        private void ibtnOptions_Click(object sender, EventArgs e)
        {
            if (SelectedWebCamDevice != null)
            {
                SelectedWebCamDevice.DisplayPropertyPage(this.Handle);
            }
        }

        /// <summary>
        /// Does nothing with no device. The preview box handle is read on the UI thread, then
        /// capture and save run on a background task.
        /// </summary>
        private void tsbtnStart_Click(object sender, EventArgs e)
        {
            if (this.SelectedWebCamDevice == null)
            {
                return;
            }

            IntPtr ptrCheckWnd = picCamShow.Handle;
            Task.Factory.StartNew(() => {
                string filePath = Path.Combine(AppConfig.OutputAutoSaveDir, string.Format("{0}.{1}",
                    FileNameProcessor.GenerateFileName(FileNameRule.Simple), AppConfig.OutputAutoSaveFormat));

                // A null capture ends the task silently.
                Image shootImage = ScreenCaptor.CaptureWindow(ptrCheckWnd);
                if (shootImage == null)
                {
                    return;
                }

                // A failed save is logged and skips the editor; the finally block disposes the
                // image in both cases.
                try
                {
                    shootImage.Save(filePath);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Webcam screenshot file not saved, {0}.", ex.Message);
                    return;
                }
                finally
                {
                    shootImage.Dispose();
                }

                // Opening the editor touches UI, so it is marshaled back to this form's thread.
                ControlExt.SafeInvokeCallback(this, () =>
                {
                    ImageEditorForm.OpenFile(filePath);
                    ImageEditorForm.ShowForm();
                });
            });
        }

        private void cboCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no selection, which maps to a null device and stops the preview.
            SelectedWebCamDevice = (cboCameras.SelectedIndex == -1) ? null : cboCameras.SelectedItem as WebCamDevice;
        }

        private void cboOutputReso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolution choices are ignored while no camera is selected.
            if (SelectedWebCamDevice != null)
            {
                // 修改摄像头设备采集分辨率
                SelectedDevicePropterty = cboOutputReso.SelectedItem as WebCamDevice.DeviceProperty;
            }
        }

        /// <summary>
        /// 摄像头设备切换时触发
        /// </summary>
        /// <param name="oldDevice">切换前设备</param>
        /// <param name="newDevice">切换后设备</param>
        private void OnSelectedWebcamDeviceChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            // 老设备停止预览
            if (oldDevice != null)
            {
                // Unhooking keeps the old device's ready event from re-enabling the shot button.
                RecordProcessor.StopWebcamDevicePreview(oldDevice);
                oldDevice.onDeviceReady -= OnWebcamDeviceReady;
            }

            // 界面交互更新
            this.tsbtnShot.Enabled = false;
            this.ibtnOptions.Enabled = false;

            // 新设备预览
            if (newDevice != null)
            {
                this.ibtnOptions.Enabled = true;
                // selectedWebCamDevice already equals newDevice here, because the property setter
                // assigns before calling this handler.
                this.selectedWebCamDevice.PausedImage = Properties.Resources.record_recctrl_camera_paused;

                newDevice.onDeviceReady += OnWebcamDeviceReady;
                // The preview is rendered into the WebcamPlayer child of picCamShow.
                RecordProcessor.StartWebcamDevicePreview(newDevice, picCamShow.WebcamPlayer.Handle);
            }
            picCamShow.ShowPlayer(newDevice != null);
            // Refilling the list selects its first entry, which through SelectedDevicePropterty
            // applies that resolution and resizes the form.
            this.UpdateResolutionList();
        }

        /// <summary>
        /// 摄像头设备属性变化触发
        /// </summary>
        private void OnSelectedDeviceProptertyChanged()
        {
            // A null property leaves the device resolution and form size unchanged.
            if (SelectedDevicePropterty != null)
            {
                // 设置分辨率
                SelectedWebCamDevice.ChangeResolution(SelectedDevicePropterty.Index);
                // 更新尺寸
                UpdateFormSizeByResolution(GetResolutionText(SelectedDevicePropterty.ToString()));
            }
        }

        /// <summary>
        /// 更新分辨率列表
        /// </summary>
        private void UpdateResolutionList()
        {
            cboOutputReso.Items.Clear();
            if (this.SelectedWebCamDevice == null)
            {
                cboOutputReso.Enabled = false;
                return;
            }

            WebCamDevice.DeviceProperty[] deviceProperties = this.SelectedWebCamDevice.DeviceProperties;
            if (deviceProperties != null)
            {
                foreach (WebCamDevice.DeviceProperty prop in deviceProperties)
                {
                    cboOutputReso.Items.Add(prop);
                }
            }

            if (cboOutputReso.Items.Count > 0)
            {
                this.cboOutputReso.SelectedIndex = 0;
                this.cboOutputReso.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the first "WIDTHxHEIGHT" run in the property text, e.g. "640x480 YUY2" gives
        /// "640x480"; null, empty or non-matching text gives "".
        /// </summary>
        private string GetResolutionText(string devicePropText)
        {
            if (!string.IsNullOrEmpty(devicePropText))
            {
                // 从属性中解析得到分辨率
                Regex regResolution = new Regex(@"\d*x\d*");
                Match m = regResolution.Match(devicePropText);
                if (m.Success)
                {
                    return devicePropText.Substring(m.Index, m.Length);
                }
            }
            return "";
        }

        /// <summary>
        /// 根据分辨率调整窗体尺寸
        /// </summary>
        /// <param name="resolutionText">分辨率文本, 如640x480</param>
        private void UpdateFormSizeByResolution(string resolutionText)
        {
            // Empty text, a missing 'x' or non-numeric parts leave the size as it is.
            if (string.IsNullOrEmpty(resolutionText))
            {
                return;
            }

            string[] whStrings = resolutionText.Split('x');
            if (whStrings.Length < 2)
            {
                return;
            }

            int width, height;
            if (!int.TryParse(whStrings[0], out width) || !int.TryParse(whStrings[1], out height))
            {
                return;
            }

            // Example at designer sizes: 640x480 with padding top 40, bottom 5 and an 80-pixel
            // control panel gives width 640 and height 40+480+80+5 = 605; a width under 568
            // becomes 568 and a height under 362 becomes exactly 362.
            Size minSize = new Size(568, 362);
            // Hidden while resizing and recentering, then shown again.
            this.Visible = false;
            this.Width = width < minSize.Width ? minSize.Width : width;
            this.Height = height < minSize.Height ? minSize.Height : this.Padding.Top + height + this.pnlControl.Height + this.Padding.Bottom;
            CenterScreen();
            this.Visible = true;
        }

        /// <summary>
        /// 窗体居中
        /// </summary>
        private void CenterScreen()
        {
            // Uses the working area, unlike OnLoad's full bounds, e.g. a 1920x1040 area and a
            // 640x605 form give left 640 and top 217.
            Rectangle rScreen = Screen.FromControl(this).WorkingArea;
            this.Left = rScreen.Left + (rScreen.Width - this.Width) / 2;
            this.Top = rScreen.Top + (rScreen.Height - this.Height) / 2;
        }

        /// <summary>
        /// 摄像头就绪事件
        /// </summary>
        private void OnWebcamDeviceReady(WebCamDevice webcamDevice)
        {
            // Refresh repaints the toolbar so the button's enabled state shows immediately.
            this.tsbtnShot.Enabled = true;
            // 刷新按钮禁用状态
            this.tsOperToolbar.Refresh();
        }

        private void UpdateLayout()
        {
            // Both labels take the wider preferred width so the two combo boxes start at the same
            // x, each combo is vertically centered on its label, and sizes are DPI-scaled.
            this.SuspendLayout();
            pnlCtrlBottom.Padding = DpiProcessor.GetScaledPadding(0, 0, 8, 0);
            this.tsOperToolbar.ImageScalingSize = DpiProcessor.GetScaledSize(24, 24);
            this.tsbtnShot.Padding = DpiProcessor.GetScaledPadding(8, 0, 4, 0);
            int lblWidth = Math.Max(lblSelCam.PreferredWidth, lblOutputReso.PreferredWidth);
            lblSelCam.Width = lblOutputReso.Width = lblWidth;
            cboCameras.Left = lblSelCam.Right + 4;
            cboCameras.Top = lblSelCam.Top + lblSelCam.Height / 2 - cboCameras.PreferredHeight / 2;
            cboOutputReso.Top = lblOutputReso.Top + lblOutputReso.Height / 2 - cboOutputReso.PreferredHeight / 2;
            cboOutputReso.Left = lblOutputReso.Right + 4;
            if (cboOutputReso.Right >= tsOperToolbar.Left)
            {
                // Keeps a 4-pixel gap before the toolbar, e.g. toolbar left 787 and combo left 140
                // give width 643.
                cboOutputReso.Width = tsOperToolbar.Left - 4 - cboOutputReso.Left;
            }
            // The camera combo copies the output combo's width, and the options button sits 8
            // pixels to its right.
            this.cboCameras.Width = cboOutputReso.Width;
            this.ibtnOptions.Left = cboCameras.Right + 8;
            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            // The title uses App.Name rather than a language key; UpdateLayout runs last because
            // new label text changes preferred widths.
            this.Text = App.Name;
            this.tsbtnShot.ToolTipText = LangEx.Get("TakePhoto");
            this.lblConnectCam.Text = LangEx.Get("RecordConnectCameraTip");
            this.lblSelCam.Text = LangEx.Get("RecordSelectCamera");
            this.lblOutputReso.Text = LangEx.Get("RecordOutputResolution");
            UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tsbtnShot and cboOutputReso start disabled; the form's top padding of 40 is part of the
        /// height UpdateFormSizeByResolution computes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebcamCaptureForm));
            this.picCamShow = new Controls.CameraShowBox();
            this.pnlControl = new Panel();
            this.pnlCtrlBottom = new Panel();
            this.tsOperToolbar = new Controls.ToolStripEx();
            this.tsbtnShot = new ToolStripButton();
            this.cboOutputReso = new ComboBox();
            this.lblOutputReso = new Label();
            this.pnlCtrlTop = new Panel();
            this.ibtnOptions = new Controls.ImageButton();
            this.cboCameras = new ComboBox();
            this.lblSelCam = new Label();
            this.lblConnectCam = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).BeginInit();
            this.pnlControl.SuspendLayout();
            this.pnlCtrlBottom.SuspendLayout();
            this.tsOperToolbar.SuspendLayout();
            this.pnlCtrlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCamShow
            // 
            this.picCamShow.BackColor = Color.Black;
            this.picCamShow.BorderStyle = BorderStyle.FixedSingle;
            this.picCamShow.Dock = DockStyle.Fill;
            this.picCamShow.Location = new Point(5, 40);
            this.picCamShow.Name = "picCamShow";
            this.picCamShow.ParentBounds = new Rectangle(0, 0, 0, 0);
            this.picCamShow.Size = new Size(838, 407);
            this.picCamShow.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCamShow.TabIndex = 5;
            this.picCamShow.TabStop = false;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.pnlCtrlBottom);
            this.pnlControl.Controls.Add(this.pnlCtrlTop);
            this.pnlControl.Dock = DockStyle.Bottom;
            this.pnlControl.Location = new Point(5, 507);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new Size(838, 80);
            this.pnlControl.TabIndex = 4;
            // 
            // pnlCtrlBottom
            // 
            this.pnlCtrlBottom.BackColor = Color.FromArgb(248, 248, 248);
            this.pnlCtrlBottom.Controls.Add(this.tsOperToolbar);
            this.pnlCtrlBottom.Controls.Add(this.cboOutputReso);
            this.pnlCtrlBottom.Controls.Add(this.lblOutputReso);
            this.pnlCtrlBottom.Dock = DockStyle.Bottom;
            this.pnlCtrlBottom.Location = new Point(0, 40);
            this.pnlCtrlBottom.Name = "pnlCtrlBottom";
            this.pnlCtrlBottom.Padding = new Padding(0, 0, 8, 0);
            this.pnlCtrlBottom.Size = new Size(838, 40);
            this.pnlCtrlBottom.TabIndex = 1;
            // 
            // tsOperToolbar
            // 
            this.tsOperToolbar.Dock = DockStyle.Right;
            this.tsOperToolbar.GripStyle = ToolStripGripStyle.Hidden;
            this.tsOperToolbar.ImageScalingSize = new Size(24, 24);
            this.tsOperToolbar.Items.AddRange(new ToolStripItem[] {
            this.tsbtnShot});
            this.tsOperToolbar.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOperToolbar.Location = new Point(787, 0);
            this.tsOperToolbar.Name = "tsOperToolbar";
            this.tsOperToolbar.Size = new Size(43, 40);
            this.tsOperToolbar.TabIndex = 0;
            // 
            // tsbtnShot
            // 
            this.tsbtnShot.Alignment = ToolStripItemAlignment.Right;
            this.tsbtnShot.AutoToolTip = false;
            this.tsbtnShot.Enabled = false;
            this.tsbtnShot.Image = Properties.Resources.camera_photo24;
            this.tsbtnShot.ImageTransparentColor = Color.Magenta;
            this.tsbtnShot.Name = "tsbtnShot";
            this.tsbtnShot.Padding = new Padding(8, 0, 4, 0);
            this.tsbtnShot.Size = new Size(40, 37);
            this.tsbtnShot.Click += new EventHandler(this.tsbtnStart_Click);
            // 
            // cboOutputReso
            // 
            this.cboOutputReso.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOutputReso.Enabled = false;
            this.cboOutputReso.FormattingEnabled = true;
            this.cboOutputReso.Location = new Point(140, 6);
            this.cboOutputReso.Name = "cboOutputReso";
            this.cboOutputReso.Size = new Size(220, 25);
            this.cboOutputReso.TabIndex = 3;
            this.cboOutputReso.SelectedIndexChanged += new EventHandler(this.cboOutputReso_SelectedIndexChanged);
            // 
            // lblOutputReso
            // 
            this.lblOutputReso.Dock = DockStyle.Left;
            this.lblOutputReso.Location = new Point(0, 0);
            this.lblOutputReso.Name = "lblOutputReso";
            this.lblOutputReso.Padding = new Padding(0, 0, 6, 0);
            this.lblOutputReso.Size = new Size(134, 40);
            this.lblOutputReso.TabIndex = 1;
            this.lblOutputReso.Text = "Output resolution:";
            this.lblOutputReso.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlCtrlTop
            // 
            this.pnlCtrlTop.Controls.Add(this.ibtnOptions);
            this.pnlCtrlTop.Controls.Add(this.cboCameras);
            this.pnlCtrlTop.Controls.Add(this.lblSelCam);
            this.pnlCtrlTop.Dock = DockStyle.Top;
            this.pnlCtrlTop.Location = new Point(0, 0);
            this.pnlCtrlTop.Name = "pnlCtrlTop";
            this.pnlCtrlTop.Size = new Size(838, 40);
            this.pnlCtrlTop.TabIndex = 4;
            // 
            // ibtnOptions
            // 
            this.ibtnOptions.Cursor = Cursors.Hand;
            this.ibtnOptions.ImageDown = Properties.Resources.record_btn_camopt_hover;
            this.ibtnOptions.ImageHover = Properties.Resources.record_btn_camopt_hover;
            this.ibtnOptions.ImageNormal = Properties.Resources.record_btn_camopt_normal;
            this.ibtnOptions.Location = new Point(366, 12);
            this.ibtnOptions.Name = "ibtnOptions";
            this.ibtnOptions.Size = new Size(16, 16);
            this.ibtnOptions.TabIndex = 2;
            this.ibtnOptions.Click += new EventHandler(this.ibtnOptions_Click);
            // 
            // cboCameras
            // 
            this.cboCameras.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCameras.FormattingEnabled = true;
            this.cboCameras.ItemHeight = 17;
            this.cboCameras.Location = new Point(140, 7);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.Size = new Size(220, 25);
            this.cboCameras.TabIndex = 1;
            this.cboCameras.SelectedIndexChanged += new EventHandler(this.cboCameras_SelectedIndexChanged);
            // 
            // lblSelCam
            // 
            this.lblSelCam.Dock = DockStyle.Left;
            this.lblSelCam.Location = new Point(0, 0);
            this.lblSelCam.Name = "lblSelCam";
            this.lblSelCam.Padding = new Padding(0, 0, 6, 0);
            this.lblSelCam.Size = new Size(134, 40);
            this.lblSelCam.TabIndex = 0;
            this.lblSelCam.Text = "Select web camera:";
            this.lblSelCam.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblConnectCam
            // 
            this.lblConnectCam.Dock = DockStyle.Bottom;
            this.lblConnectCam.ForeColor = Color.FromArgb(255, 128, 0);
            this.lblConnectCam.Location = new Point(5, 447);
            this.lblConnectCam.Name = "lblConnectCam";
            this.lblConnectCam.Padding = new Padding(0, 12, 0, 0);
            this.lblConnectCam.Size = new Size(838, 60);
            this.lblConnectCam.TabIndex = 6;
            this.lblConnectCam.Text = "Please connect a webcam";
            this.lblConnectCam.TextAlign = ContentAlignment.TopCenter;
            // 
            // WebcamCaptureForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(848, 592);
            this.Controls.Add(this.picCamShow);
            this.Controls.Add(this.lblConnectCam);
            this.Controls.Add(this.pnlControl);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.MinimizeBox = true;
            this.Name = "WebcamCaptureForm";
            this.Padding = new Padding(5, 40, 5, 5);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WebcamCaptureForm";
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlCtrlBottom.ResumeLayout(false);
            this.pnlCtrlBottom.PerformLayout();
            this.tsOperToolbar.ResumeLayout(false);
            this.tsOperToolbar.PerformLayout();
            this.pnlCtrlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
