/*
 * A dialog for editing the recording options for mouse button animation, click colours and the
 * hotspot circle. The constructor builds the controls, scales some sizes for DPI and copies the
 * AppConfig values into the controls. The preview label redraws whenever the hotspot size or
 * colour changes. AppConfig is written only when OK is clicked, so Cancel or Esc leaves it
 * unchanged. Texts are reapplied on load and on each language change, and each time the layout is
 * recomputed because label widths depend on the translated text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 光标样式窗体。
    /// </summary>
    public class MouseSettingForm : FrameForm
    {
        #region Controls
        private System.ComponentModel.IContainer components;

        #region Menu Controls

        private CheckBox chkAnimateBtns;
        private CheckBox chkAnimateClicks;
        private CheckBox chkMouseHotSpot;
        private Label lblLeftColor;
        private Label lblRightColor;
        private Label lblHotSpotColor;
        private Label lblHotSpotSize;
        private TrackBar tkbHotSpotSize;
        private Label lblChoseLColor;
        private Label lblChoseRColor;
        private Label lblChoseHotSpotColor;
        private Label lblHotSpotSizeShow;
        private Panel pnlBottom;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnOk;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnCancel;
        private Label lblHotSpotShow;
        #endregion
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MouseSettingForm()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;

            // This must run before LoadConfigData, because the saved hotspot size is clamped to
            // the track bar's Maximum. If it ran later, a saved size above 100 would be cut to the
            // unscaled limit.
            AdjustDpiSettings();
            // The designer leaves all three check boxes checked. A saved false therefore raises
            // CheckedChanged and disables the dependent controls, while a saved true leaves them
            // enabled.
            LoadConfigData();

            // This subscription is removed in OnClosed, so the form receives language updates only
            // while it is open.
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        /// <summary>
        /// 窗口载入事件
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Texts are set here and not in the constructor, so UpdateLayout measures
            // PreferredWidth with the form's final font and text.
            OnLanguageChanged();
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);

            // Without this, a closed form would still handle language changes and stay referenced
            // by the event.
            LanguageProcessor.LanguageChanged -= OnLanguageChanged;
        }

        #region Control Event Handlers
        // btnOk click 事件
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saving happens before DialogResult is set, because setting it on a modal form closes
            // the dialog.
            SaveConfigData();

            DialogResult = DialogResult.OK;
        }

        // btnCancel click 事件
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc takes the same path without saving.
            DialogResult = DialogResult.Cancel;
        }

        // tkbHotSpotSize value changed 事件
        private void tkbHotSpotSize_ValueChanged(object sender, EventArgs e)
        {
            lblHotSpotSizeShow.Text = tkbHotSpotSize.Value.ToString();
            // Repaint the preview so the circle matches the new diameter.
            lblHotSpotShow.Invalidate();
        }

        // lblHotSpotShow paint 事件
        private void lblHotSpotShow_Paint(object sender, PaintEventArgs e)
        {
            int size = tkbHotSpotSize.Value;
            Rectangle rect = lblHotSpotShow.ClientRectangle;

            // Nothing is drawn for a size of zero or less. The track bar's Minimum of 10 normally
            // keeps the size above that.
            if (size > 0)
            {
                // The previous smoothing mode is saved and restored afterwards, because the
                // Graphics object belongs to the label's paint cycle.
                SmoothingMode oldMode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush pen = new SolidBrush(lblChoseHotSpotColor.BackColor))
                {
                    // This centres a circle with the chosen diameter. For example, a 104-wide
                    // client area and size 40 give x = 52 - 20 = 32. With an odd size such as 25,
                    // integer division gives 52 - 12 = 40.
                    e.Graphics.FillEllipse(pen, rect.Left + rect.Width / 2 - size / 2, rect.Top + rect.Height / 2 - size / 2, size, size);
                }
                e.Graphics.SmoothingMode = oldMode;
            }
        }

        // chkAnimateClicks checked changed 事件
        private void chkAnimateClicks_CheckedChanged(object sender, EventArgs e)
        {
            // The left and right colour boxes and their captions are usable only while click
            // animation is checked. chkAnimateBtns has no dependent controls.
            lblChoseLColor.Enabled = lblChoseRColor.Enabled = lblRightColor.Enabled = lblLeftColor.Enabled = chkAnimateClicks.Checked;
        }

        // chkMouseHotSpot_CheckedChanged 事件
        private void chkMouseHotSpot_CheckedChanged(object sender, EventArgs e)
        {
            // All hotspot controls follow chkMouseHotSpot. The preview label stays enabled either
            // way.
            lblHotSpotSize.Enabled = lblHotSpotSizeShow.Enabled = tkbHotSpotSize.Enabled = lblChoseHotSpotColor.Enabled = lblHotSpotColor.Enabled = chkMouseHotSpot.Checked;
        }

        // lblChoseLColor click 事件
        private void lblChoseLColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseLColor);
        }

        // lblChoseRColor click 事件
        private void lblChoseRColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseRColor);
        }

        // lblChoseHotSpotColor click 事件
        private void lblChoseHotSpotColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseHotSpotColor);
        }

        // lblChoseHotSpotColor new color 事件
        private void lblChoseHotSpotColor_BackColorChanged(object sender, EventArgs e)
        {
            // BackColorChanged fires both when the user picks a colour and when LoadConfigData
            // assigns the saved colour, so the preview is always in sync.
            lblHotSpotShow.Invalidate();
        }
        #endregion


        #region Functions
        /// <summary>
        /// Shows the palette as a modal dialog owned by this form and changes the label only on OK.
        /// The label's BackColor is the sole place the chosen colour is kept until SaveConfigData
        /// reads it back.
        /// </summary>
        private void ChooseColorForLabel(ref Label lbl)
        {
            using (ColorPaletteForm frm = new ColorPaletteForm())
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    lbl.BackColor = frm.Color;
                }
        }

        private void AdjustDpiSettings()
        {
            // Only the Maximum scales with DPI along X. The Minimum keeps its designer value of
            // 10, and the preview box below grows by the same scale.
            tkbHotSpotSize.Maximum = DpiProcessor.GetScaledValue(100, ScaleXY.X);
            lblChoseLColor.Size = lblChoseRColor.Size = lblChoseHotSpotColor.Size = lblHotSpotSizeShow.Size = DpiProcessor.GetScaledSize(40, 18);
            lblHotSpotShow.Size = DpiProcessor.GetScaledSize(104, 104);
        }

        // 载入信息
        private void LoadConfigData()
        {
            chkAnimateBtns.Checked = AppConfig.RecAnimateButtonEnabled;

            chkAnimateClicks.Checked = AppConfig.RecAnimateClickEnabled;                                                // 开启按键动画
            lblChoseLColor.BackColor = AppConfig.RecAnimateLeftColor;                                                   // 按键动画左键颜色
            lblChoseRColor.BackColor = AppConfig.RecAnimateRightColor;                                                  // 按键动画右键颜色
            chkMouseHotSpot.Checked = AppConfig.RecHotspotEnabled;                                                      // 开启热点动画
            lblChoseHotSpotColor.BackColor = AppConfig.RecHotspotColor;                                                 // 热点动画颜色
            // This clamps the saved value into the track bar range, because TrackBar.Value rejects
            // values outside it. For example, with Minimum 10 and Maximum 150, a saved 200 becomes
            // 150 and a saved 5 becomes 10.
            tkbHotSpotSize.Value = Math.Min(tkbHotSpotSize.Maximum, Math.Max(tkbHotSpotSize.Minimum, AppConfig.RecHotspotSize));
            // This is set directly because ValueChanged does not fire when the clamped value
            // equals the current one, for example 10.
            lblHotSpotSizeShow.Text = tkbHotSpotSize.Value.ToString();                                                  // 热点动画大小
        }
        // 保存信息
        private void SaveConfigData()
        {
            AppConfig.RecAnimateButtonEnabled = chkAnimateBtns.Checked;
            AppConfig.RecAnimateClickEnabled = chkAnimateClicks.Checked;                                                // 开启按键动画
            AppConfig.RecAnimateLeftColor = lblChoseLColor.BackColor;                                                   // 按键动画左键颜色
            AppConfig.RecAnimateRightColor = lblChoseRColor.BackColor;                                                  // 按键动画右键颜色
            AppConfig.RecHotspotEnabled = chkMouseHotSpot.Checked;                                                      // 开启热点动画
            AppConfig.RecHotspotColor = lblChoseHotSpotColor.BackColor;                                                 // 热点动画颜色
            // The stored size is the track bar value itself, so it lies within the DPI-scaled
            // range.
            AppConfig.RecHotspotSize = tkbHotSpotSize.Value;                                                            // 热点动画大小
        }

        // 刷新布局
        private void UpdateLayout()
        {
            // Layout is suspended so the many size and position changes below are applied in one
            // pass.
            SuspendLayout();

            // 高度
            lblLeftColor.Height = lblRightColor.Height = lblHotSpotColor.Height = lblHotSpotSize.Height = DpiProcessor.GetScaledValue(24, ScaleXY.Y);

            // 宽度
            lblLeftColor.Width = lblLeftColor.PreferredWidth + 4;                                   // 左键颜色
            // Each caption is sized to its text plus 4 pixels, and its colour box sits 1 pixel to
            // the right. Longer translations therefore push the boxes further right.
            lblChoseLColor.Left = lblLeftColor.Right + 1;                                           // 左键颜色选择
            lblRightColor.Width = lblRightColor.PreferredWidth + 4;                                 // 右键颜色
            lblChoseRColor.Left = lblRightColor.Right + 1;                                          // 右键颜色选择
            lblHotSpotColor.Width = lblHotSpotColor.PreferredWidth + 4;                             // 热点颜色
            lblChoseHotSpotColor.Left = lblHotSpotColor.Right + 1;                                  // 热点颜色选择
            lblHotSpotSize.Width = lblHotSpotSize.PreferredWidth + 4;                               // 热点大小
            lblHotSpotSizeShow.Left = lblHotSpotSize.Right + 1;                                     // 热点大小值

            // Tops  — center with adjusted heights
            lblChoseLColor.Top = lblLeftColor.Top + lblLeftColor.Height / 2 - lblChoseLColor.Height / 2;
            // This centres the box vertically on its caption. For example, a caption at top 89
            // with height 24 and a box of height 18 gives 89 + 12 - 9 = 92.
            lblChoseRColor.Top = lblRightColor.Top + lblRightColor.Height / 2 - lblChoseRColor.Height / 2;
            lblChoseHotSpotColor.Top = lblHotSpotColor.Top + lblHotSpotColor.Height / 2 - lblChoseHotSpotColor.Height / 2;
            lblHotSpotSizeShow.Top = lblHotSpotSize.Top + lblHotSpotSize.Height / 2 - lblHotSpotSizeShow.Height / 2;

            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            // Every caption comes from LangEx by key, overriding the English texts set in
            // InitializeComponent.
            Text = LangEx.Get("OptionsMouseStyleSettings");

            chkAnimateBtns.Text = LangEx.Get("OptionsAnimateMouseButtons");
            chkAnimateClicks.Text = LangEx.Get("OptionsAnimateMouseClicks");
            lblLeftColor.Text = LangEx.Get("OptionsLeftMouseClickColor");
            lblRightColor.Text = LangEx.Get("OptionsRightMouseClickColor");

            chkMouseHotSpot.Text = LangEx.Get("OptionsShowMouseHotspot");
            lblHotSpotColor.Text = LangEx.Get("OptionsMouseHotspotColor");
            lblHotSpotSize.Text = LangEx.Get("OptionsMouseHotspotSize");

            btnOk.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");

            // This must come after the text changes, because UpdateLayout reads PreferredWidth,
            // which depends on the new text.
            UpdateLayout();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true and the container exists. Base
            // disposal runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer defaults here (all boxes checked, track bar range 10 to 100 with value 10,
        /// fixed sizes) are overwritten by the constructor's DPI and config steps.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MouseSettingForm));
            this.chkAnimateBtns = new System.Windows.Forms.CheckBox();
            this.chkAnimateClicks = new System.Windows.Forms.CheckBox();
            this.chkMouseHotSpot = new System.Windows.Forms.CheckBox();
            this.lblLeftColor = new System.Windows.Forms.Label();
            this.lblRightColor = new System.Windows.Forms.Label();
            this.lblHotSpotColor = new System.Windows.Forms.Label();
            this.lblHotSpotSize = new System.Windows.Forms.Label();
            this.tkbHotSpotSize = new System.Windows.Forms.TrackBar();
            this.lblChoseLColor = new System.Windows.Forms.Label();
            this.lblChoseRColor = new System.Windows.Forms.Label();
            this.lblChoseHotSpotColor = new System.Windows.Forms.Label();
            this.lblHotSpotSizeShow = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.lblHotSpotShow = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tkbHotSpotSize)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAnimateBtns
            // 
            this.chkAnimateBtns.Checked = true;
            this.chkAnimateBtns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnimateBtns.Location = new System.Drawing.Point(15, 41);
            this.chkAnimateBtns.Name = "chkAnimateBtns";
            this.chkAnimateBtns.Size = new System.Drawing.Size(389, 20);
            this.chkAnimateBtns.TabIndex = 0;
            this.chkAnimateBtns.Text = "Animate mouse buttons";
            this.chkAnimateBtns.UseVisualStyleBackColor = true;
            // 
            // chkAnimateClicks
            // 
            this.chkAnimateClicks.Checked = true;
            this.chkAnimateClicks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnimateClicks.Location = new System.Drawing.Point(15, 66);
            this.chkAnimateClicks.Name = "chkAnimateClicks";
            this.chkAnimateClicks.Size = new System.Drawing.Size(389, 20);
            this.chkAnimateClicks.TabIndex = 1;
            this.chkAnimateClicks.Text = "Animate mouse clicks";
            this.chkAnimateClicks.UseVisualStyleBackColor = true;
            this.chkAnimateClicks.CheckedChanged += new System.EventHandler(this.chkAnimateClicks_CheckedChanged);
            // 
            // chkMouseHotSpot
            // 
            this.chkMouseHotSpot.Checked = true;
            this.chkMouseHotSpot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMouseHotSpot.Location = new System.Drawing.Point(15, 158);
            this.chkMouseHotSpot.Name = "chkMouseHotSpot";
            this.chkMouseHotSpot.Size = new System.Drawing.Size(389, 20);
            this.chkMouseHotSpot.TabIndex = 2;
            this.chkMouseHotSpot.Text = "Show mouse hot spot";
            this.chkMouseHotSpot.UseVisualStyleBackColor = true;
            this.chkMouseHotSpot.CheckedChanged += new System.EventHandler(this.chkMouseHotSpot_CheckedChanged);
            // 
            // lblLeftColor
            // 
            this.lblLeftColor.Location = new System.Drawing.Point(31, 89);
            this.lblLeftColor.Name = "lblLeftColor";
            this.lblLeftColor.Size = new System.Drawing.Size(164, 20);
            this.lblLeftColor.TabIndex = 3;
            this.lblLeftColor.Text = "Left click animate color:";
            this.lblLeftColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRightColor
            // 
            this.lblRightColor.Location = new System.Drawing.Point(31, 115);
            this.lblRightColor.Name = "lblRightColor";
            this.lblRightColor.Size = new System.Drawing.Size(164, 20);
            this.lblRightColor.TabIndex = 4;
            this.lblRightColor.Text = "Right click animate color:";
            this.lblRightColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHotSpotColor
            // 
            this.lblHotSpotColor.Location = new System.Drawing.Point(31, 181);
            this.lblHotSpotColor.Name = "lblHotSpotColor";
            this.lblHotSpotColor.Size = new System.Drawing.Size(162, 20);
            this.lblHotSpotColor.TabIndex = 5;
            this.lblHotSpotColor.Text = "Mouse hot spot color:";
            this.lblHotSpotColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHotSpotSize
            // 
            this.lblHotSpotSize.Location = new System.Drawing.Point(31, 208);
            this.lblHotSpotSize.Name = "lblHotSpotSize";
            this.lblHotSpotSize.Size = new System.Drawing.Size(160, 20);
            this.lblHotSpotSize.TabIndex = 6;
            this.lblHotSpotSize.Text = "Mouse hot spot size:";
            this.lblHotSpotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tkbHotSpotSize
            // 
            this.tkbHotSpotSize.Location = new System.Drawing.Point(15, 241);
            this.tkbHotSpotSize.Maximum = 100;
            this.tkbHotSpotSize.Minimum = 10;
            this.tkbHotSpotSize.Name = "tkbHotSpotSize";
            this.tkbHotSpotSize.Size = new System.Drawing.Size(235, 45);
            this.tkbHotSpotSize.TabIndex = 7;
            this.tkbHotSpotSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tkbHotSpotSize.Value = 10;
            this.tkbHotSpotSize.ValueChanged += new System.EventHandler(this.tkbHotSpotSize_ValueChanged);
            // 
            // lblChoseLColor
            // 
            this.lblChoseLColor.BackColor = System.Drawing.Color.White;
            this.lblChoseLColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChoseLColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseLColor.Location = new System.Drawing.Point(201, 89);
            this.lblChoseLColor.Name = "lblChoseLColor";
            this.lblChoseLColor.Size = new System.Drawing.Size(40, 18);
            this.lblChoseLColor.TabIndex = 8;
            this.lblChoseLColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoseLColor.Click += new System.EventHandler(this.lblChoseLColor_Click);
            // 
            // lblChoseRColor
            // 
            this.lblChoseRColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChoseRColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseRColor.Location = new System.Drawing.Point(199, 116);
            this.lblChoseRColor.Name = "lblChoseRColor";
            this.lblChoseRColor.Size = new System.Drawing.Size(40, 18);
            this.lblChoseRColor.TabIndex = 9;
            this.lblChoseRColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoseRColor.Click += new System.EventHandler(this.lblChoseRColor_Click);
            // 
            // lblChoseHotSpotColor
            // 
            this.lblChoseHotSpotColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChoseHotSpotColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseHotSpotColor.Location = new System.Drawing.Point(197, 182);
            this.lblChoseHotSpotColor.Name = "lblChoseHotSpotColor";
            this.lblChoseHotSpotColor.Size = new System.Drawing.Size(40, 18);
            this.lblChoseHotSpotColor.TabIndex = 10;
            this.lblChoseHotSpotColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoseHotSpotColor.BackColorChanged += new System.EventHandler(this.lblChoseHotSpotColor_BackColorChanged);
            this.lblChoseHotSpotColor.Click += new System.EventHandler(this.lblChoseHotSpotColor_Click);
            // 
            // lblHotSpotSizeShow
            // 
            this.lblHotSpotSizeShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHotSpotSizeShow.Location = new System.Drawing.Point(192, 209);
            this.lblHotSpotSizeShow.Name = "lblHotSpotSizeShow";
            this.lblHotSpotSizeShow.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblHotSpotSizeShow.Size = new System.Drawing.Size(40, 18);
            this.lblHotSpotSizeShow.TabIndex = 11;
            this.lblHotSpotSizeShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 311);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(413, 48);
            this.pnlBottom.TabIndex = 12;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(218, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 28);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(314, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHotSpotShow
            // 
            this.lblHotSpotShow.BackColor = System.Drawing.Color.LightGray;
            this.lblHotSpotShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHotSpotShow.Location = new System.Drawing.Point(287, 182);
            this.lblHotSpotShow.Name = "lblHotSpotShow";
            this.lblHotSpotShow.Size = new System.Drawing.Size(104, 104);
            this.lblHotSpotShow.TabIndex = 15;
            this.lblHotSpotShow.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHotSpotShow_Paint);
            // 
            // MouseSettingForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 359);
            this.ControlBox = false;
            this.Controls.Add(this.lblHotSpotShow);
            this.Controls.Add(this.tkbHotSpotSize);
            this.Controls.Add(this.lblHotSpotSizeShow);
            this.Controls.Add(this.chkAnimateBtns);
            this.Controls.Add(this.lblChoseHotSpotColor);
            this.Controls.Add(this.chkAnimateClicks);
            this.Controls.Add(this.lblChoseRColor);
            this.Controls.Add(this.chkMouseHotSpot);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblChoseLColor);
            this.Controls.Add(this.lblHotSpotColor);
            this.Controls.Add(this.lblLeftColor);
            this.Controls.Add(this.lblHotSpotSize);
            this.Controls.Add(this.lblRightColor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(2560, 1528);
            this.Name = "MouseSettingForm";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MouseSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.tkbHotSpotSize)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
