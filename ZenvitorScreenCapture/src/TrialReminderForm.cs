/*
 * Shows a modal, topmost dialog that reports the remaining trial days and lists localized limits
 * and benefits, with buttons to register, purchase or keep evaluating. WarnTrial creates the form
 * and centres it on the caller or on the screen. On load, the texts are filled from language
 * resources, the day count is highlighted, and the labels and tick icons are resized and aligned.
 * Register returns OK only if the registration form itself closes with OK, and Cancel returns
 * Cancel; Purchase leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    public class TrialReminderForm : FrameForm
    {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// A rich-text label, so ShowTrialDaysLeft can recolour and enlarge just the day count
		/// inside the sentence.
		/// </summary>
		private RtfLabel lblRemid;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.Label lblBenefitTitle;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit3;
        private System.Windows.Forms.Label lblBenefit4;
        private ImageButtonEx btnRegister;
        private ImageButtonEx btnPurchase;
        private ImageButtonEx btnCancel;
        private System.Windows.Forms.PictureBox picTick1;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.PictureBox picTick4;
        private System.Windows.Forms.PictureBox picLimit2;
        private System.Windows.Forms.PictureBox picLimit1;
        private System.Windows.Forms.Label lblLimit2;
        private System.Windows.Forms.Label lblLimit1;
        private System.Windows.Forms.Label lblLimits;
        private System.Windows.Forms.Label lblBenefit5;
        private System.Windows.Forms.PictureBox picTick5;

        /// <summary>
        /// 显示试用期提示窗体
        /// </summary>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DialogResult WarnTrial(Form caller)
        {
            TrialReminderForm frm = new TrialReminderForm();
            frm.Owner = caller;
            //如果没有父窗体，则设置居中
            if (frm.Owner == null || !frm.Owner.Visible
                || frm.Owner.WindowState == FormWindowState.Minimized)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                return frm.ShowDialog();
            }
            frm.StartPosition = FormStartPosition.CenterParent;
            return frm.ShowDialog(caller);
        }

        /// <summary>
        /// 设置默认的界面
        /// </summary>
        private TrialReminderForm()
        {
            InitializeComponent();

            //必须始终显示在前端
            this.TopMost = true;

            //字体
            this.Font = Fonts.Font12;
            // Fonts are set after InitializeComponent so they override the designer fonts; the
            // reminder line gets the largest.
            this.lblRemid.Font = Fonts.Font22Bold;
            this.lblLimits.Font = this.lblBenefitTitle.Font = Fonts.Font14Bold;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Localized texts and trial state are loaded only at run time, not in the designer.
            if (!this.DesignMode)
            {
                OnLanguageChanged();
            }

            //ging 隐藏第五个条目
            if (AppConfig.AppType == "ging")
            {
                // OnLanguageChanged already blanks this text for this app type; hiding the label
                // and its tick removes the row entirely.
                lblBenefit5.Visible = picTick5.Visible = false;
            }

            //适应DPI
            SizeChanged += (a, b) =>
            {
                // Keeps equal margins on both sides: with the designer's 674-wide client and a
                // left of 12, the line is 650 wide. The handler is attached here, so only size
                // changes after load are tracked.
                lblSeperator.Size = new Size(this.ClientSize.Width - lblSeperator.Left * 2, 1);
            };
        }
		
        /// <summary>
        /// 购买
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Account.DisplayPurchase();
        }

        /// <summary>
        /// 马上注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // TopMost is dropped while the registration form is open so that form is not hidden
            // behind this dialog; it is restored when that form closes.
            bool topMosted = this.TopMost;
            this.TopMost = false;

            Form frm;
            // Chooses which registration form to show; an OK result from either one closes this
            // dialog with OK.
            if (RegisterMgr.OnlyLicenseCode)
            {
                frm = new RegisterForm2();
            }
            else
            {
                frm = new RegisterForm();
            }

            frm.FormClosed += (a, b) =>
            {
                this.TopMost = topMosted;
            };

            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// 试用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 显示剩下的凭条
        /// </summary>
        private void ShowTrialDaysLeft()
        {
            // The day count is read before the registration check, but a registered user always
            // gets an empty reminder.
            int daysLeft = RegisterMgr.GetTrialDaysLeft();
            if (RegisterMgr.IsRegistered)
            {
                lblRemid.Text = "";
                return;
            }
            if (daysLeft <= 0)
            {
                lblRemid.Text = LangEx.Get("RegisterTrialExpired");
            }
            else
            {
                string STR_REPLACE = "[#Days#]";
                string title = LangEx.Get("RegisterTrialDaysLeft");
                int pos = title.IndexOf(STR_REPLACE);
                // Without the placeholder, the label keeps whatever text it already had, here the
                // designer default.
                if (pos == -1)
                {
                    return;
                }

                //要显示的文本
                string days = daysLeft.ToString();
                // Replaces only the first placeholder. For a title 'You have [#Days#] days left'
                // with 7 days, pos is 9 and the result is 'You have 7 days left'; the one
                // character at index 9 is then highlighted.
                string txt = title.Substring(0, pos) + days + title.Substring(pos + STR_REPLACE.Length);
                lblRemid.Text = txt;

                //突出数字
                lblRemid.Select(pos, days.Length);
                lblRemid.SelectionColor = Color.Red;
                lblRemid.SelectionFont = Fonts.Font32;

                // The enlarged number can make the text wider than the label; three preferred line
                // heights are then reserved instead of two so the wrapped text still fits.
                if (lblRemid.PreferredSize.Width > lblRemid.Width)
                {
                    lblRemid.Height = lblRemid.PreferredSize.Height * 3;
                }
                else
                {
                    lblRemid.Height = lblRemid.PreferredSize.Height * 2;
                }
            }
        }
   

        /// <summary>
        /// 更新控件布局
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            //对几个打勾的图标进行对齐
            picTick1.Top = lblBenefit1.Top + (lblBenefit1.Height - picTick1.Height) / 2;
            picTick2.Top = lblBenefit2.Top + (lblBenefit2.Height - picTick2.Height) / 2;
            picTick3.Top = lblBenefit3.Top + (lblBenefit3.Height - picTick3.Height) / 2;
            picTick4.Top = lblBenefit4.Top + (lblBenefit4.Height - picTick4.Height) / 2;
            picTick5.Top = lblBenefit5.Top + (lblBenefit5.Height - picTick5.Height) / 2;

            //文本label+图标大小适应任意字符串长度
            lblLimits.Size = 
            lblBenefitTitle.Size =
            lblLimit1.Size =
            lblLimit2.Size =
            lblBenefit1.Size =
            lblBenefit2.Size =
            lblBenefit3.Size =
            lblBenefit4.Size =
            lblBenefit5.Size =
                DpiProcessor.GetScaledSize(500, 20);

            this.ResumeLayout();
        }		

        /// <summary>
        /// 应用语言变更
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = App.Name;
            this.lblLimits.Text = LangEx.Get("RegisterLimits");
            this.lblLimit1.Text = LangEx.Get("RegisterLimits1");
            this.lblLimit2.Text = LangEx.Get("RegisterLimits2");
            this.lblBenefitTitle.Text = LangEx.Get("RegisterBenefits");
            this.lblBenefit1.Text = LangEx.Get("RegisterBenefits1");
            this.lblBenefit2.Text = LangEx.Get("RegisterBenefits2");
            this.lblBenefit3.Text = LangEx.Get("RegisterBenefits3");
            this.lblBenefit4.Text = LangEx.Get("RegisterBenefits4");
            // Matches the hidden fifth row in OnLoad for this app type.
            this.lblBenefit5.Text = AppConfig.AppType == "ging" ? "" : LangEx.Get("RegisterBenefits5");
            this.btnRegister.Text = LangEx.Get("ButtonRegister");
            this.btnPurchase.Text = LangEx.Get("CommPurchase");
            // The cancel button reads as an evaluate action while trial days remain and as a plain
            // cancel once they run out; registration is not checked here.
            this.btnCancel.Text = RegisterMgr.GetTrialDaysLeft() > 0 ? LangEx.Get("ButtonEvaluate") : LangEx.Get("ButtonCancel");
            ShowTrialDaysLeft();

            UpdateLayout();
        }


        #region Form Construction
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout is recorded at 96 DPI with AutoScaleMode.Dpi, so the positions and sizes
        /// below are scaled on higher-DPI displays.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialReminderForm));
            this.lblRemid = new ScreenCapture.Controls.RtfLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.btnRegister = new ScreenCapture.Controls.ImageButtonEx();
            this.btnPurchase = new ScreenCapture.Controls.ImageButtonEx();
            this.btnCancel = new ScreenCapture.Controls.ImageButtonEx();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picLimit2 = new System.Windows.Forms.PictureBox();
            this.picLimit1 = new System.Windows.Forms.PictureBox();
            this.lblLimit2 = new System.Windows.Forms.Label();
            this.lblLimit1 = new System.Windows.Forms.Label();
            this.lblLimits = new System.Windows.Forms.Label();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.picTick5 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRemid
            // 
            this.lblRemid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.lblRemid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblRemid.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblRemid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblRemid.Location = new System.Drawing.Point(130, 44);
            this.lblRemid.Name = "lblRemid";
            this.lblRemid.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblRemid.Size = new System.Drawing.Size(532, 98);
            this.lblRemid.TabIndex = 0;
            this.lblRemid.Text = "Your trial has expired";
            // 
            // picIcon
            // 
            this.picIcon.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconWarn;
            this.picIcon.Location = new System.Drawing.Point(16, 44);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(98, 98);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(12, 157);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(650, 1);
            this.lblSeperator.TabIndex = 2;
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(46, 250);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(500, 20);
            this.lblBenefitTitle.TabIndex = 3;
            this.lblBenefitTitle.Text = "Benifits";
            this.lblBenefitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.Location = new System.Drawing.Point(70, 278);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit1.TabIndex = 4;
            this.lblBenefit1.Text = "tip";
            this.lblBenefit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.Location = new System.Drawing.Point(70, 306);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit2.TabIndex = 5;
            this.lblBenefit2.Text = "tip";
            this.lblBenefit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.Location = new System.Drawing.Point(70, 334);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit3.TabIndex = 6;
            this.lblBenefit3.Text = "tip";
            this.lblBenefit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.Location = new System.Drawing.Point(70, 362);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit4.TabIndex = 7;
            this.lblBenefit4.Text = "tip";
            this.lblBenefit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.DisabledBackgroundImage = null;
            this.btnRegister.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HasIcon = false;
            this.btnRegister.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(329, 425);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.Size = new System.Drawing.Size(92, 28);
            this.btnRegister.TabIndex = 0;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.DisabledBackgroundImage = null;
            this.btnPurchase.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HasIcon = false;
            this.btnPurchase.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(443, 425);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.Size = new System.Drawing.Size(92, 28);
            this.btnPurchase.TabIndex = 10;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DisabledBackgroundImage = null;
            this.btnCancel.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HasIcon = false;
            this.btnCancel.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(557, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(92, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picTick1
            // 
            this.picTick1.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick1.Location = new System.Drawing.Point(56, 283);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(12, 11);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick2.Location = new System.Drawing.Point(56, 311);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(12, 11);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick3.Location = new System.Drawing.Point(56, 339);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(12, 11);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick4.Location = new System.Drawing.Point(56, 367);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(12, 11);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 15;
            this.picTick4.TabStop = false;
            // 
            // picLimit2
            // 
            this.picLimit2.Image = global::Zenvitor.ScreenCapture.Properties.Resources.invalid;
            this.picLimit2.Location = new System.Drawing.Point(56, 228);
            this.picLimit2.Name = "picLimit2";
            this.picLimit2.Size = new System.Drawing.Size(11, 11);
            this.picLimit2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLimit2.TabIndex = 21;
            this.picLimit2.TabStop = false;
            // 
            // picLimit1
            // 
            this.picLimit1.Image = global::Zenvitor.ScreenCapture.Properties.Resources.invalid;
            this.picLimit1.Location = new System.Drawing.Point(56, 200);
            this.picLimit1.Name = "picLimit1";
            this.picLimit1.Size = new System.Drawing.Size(11, 11);
            this.picLimit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLimit1.TabIndex = 20;
            this.picLimit1.TabStop = false;
            // 
            // lblLimit2
            // 
            this.lblLimit2.Location = new System.Drawing.Point(70, 223);
            this.lblLimit2.Name = "lblLimit2";
            this.lblLimit2.Size = new System.Drawing.Size(500, 20);
            this.lblLimit2.TabIndex = 19;
            this.lblLimit2.Text = "tip";
            this.lblLimit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLimit1
            // 
            this.lblLimit1.Location = new System.Drawing.Point(70, 195);
            this.lblLimit1.Name = "lblLimit1";
            this.lblLimit1.Size = new System.Drawing.Size(500, 20);
            this.lblLimit1.TabIndex = 18;
            this.lblLimit1.Text = "tip";
            this.lblLimit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLimits
            // 
            this.lblLimits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblLimits.Location = new System.Drawing.Point(46, 167);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new System.Drawing.Size(500, 20);
            this.lblLimits.TabIndex = 17;
            this.lblLimits.Text = "Limits";
            this.lblLimits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.Location = new System.Drawing.Point(70, 390);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit5.TabIndex = 8;
            this.lblBenefit5.Text = "tip";
            this.lblBenefit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picTick5
            // 
            this.picTick5.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick5.Location = new System.Drawing.Point(56, 395);
            this.picTick5.Name = "picTick5";
            this.picTick5.Size = new System.Drawing.Size(12, 11);
            this.picTick5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick5.TabIndex = 16;
            this.picTick5.TabStop = false;
            // 
            // TrialReminderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(674, 468);
            this.Controls.Add(this.picLimit2);
            this.Controls.Add(this.picLimit1);
            this.Controls.Add(this.lblLimit2);
            this.Controls.Add(this.lblLimit1);
            this.Controls.Add(this.lblLimits);
            this.Controls.Add(this.picTick5);
            this.Controls.Add(this.picTick4);
            this.Controls.Add(this.picTick3);
            this.Controls.Add(this.picTick2);
            this.Controls.Add(this.picTick1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblBenefit5);
            this.Controls.Add(this.lblBenefit4);
            this.Controls.Add(this.lblBenefit3);
            this.Controls.Add(this.lblBenefit2);
            this.Controls.Add(this.lblBenefit1);
            this.Controls.Add(this.lblBenefitTitle);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblRemid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TrialReminderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TrialReminderForm";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
