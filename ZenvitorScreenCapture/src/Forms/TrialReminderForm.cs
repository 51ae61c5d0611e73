/*
 * Modal trial reminder offering Register, Purchase and Cancel. The constructor builds the
 * controls, applies fonts and fills all text through OnLanguageChanged. It then keeps the
 * LanguageChanged subscription from Load until FormClosed, so text and layout are rebuilt when the
 * language switches. OnLanguageChanged sets the localized labels and button captions, then
 * ShowTrialDaysLeft writes the reminder with the day count highlighted, and UpdateLayout recenters
 * the tick icons. Register opens a registration dialog and closes this form with OK if that dialog
 * returns OK. Cancel closes with Cancel, and Purchase opens a URL while leaving the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture.Forms
{
    public class TrialReminderForm : FrameForm
    {
        /// <summary>
        /// Stays false until InitializeComponent returns, so size changes raised during
        /// construction do not touch lblSeperator before the designer code has created it.
        /// </summary>
        private bool componentInitialize = false;

        public TrialReminderForm()
        {
            InitializeComponent();
            componentInitialize = true;

            TopMost = true;

            // Fonts are set after InitializeComponent so they replace the designer defaults.
            // ShowTrialDaysLeft later enlarges only the day digits inside lblRemid.
            this.Font = GloableConfig.Fonts.Font12;
            lblRemid.Font = GloableConfig.Fonts.Font22Bold;
            lblBenefitTitle.Font = GloableConfig.Fonts.Font14Bold;

            //组件的位置和尺寸要自适应多语种
            this.Load += (s, e) => ScreenCaptureLanguage.Lang.LanguageChanged += new ScreenCaptureLanguage.Lang.LanguageChangedEventHandler(OnLanguageChanged);
            // The unsubscribe works because a new delegate for the same method and target compares
            // equal to the one added on Load. The direct call below fills the text before the form
            // is first shown, since Load has not fired yet.
            this.FormClosed += (s, e) => ScreenCaptureLanguage.Lang.LanguageChanged -= new ScreenCaptureLanguage.Lang.LanguageChangedEventHandler(OnLanguageChanged);
            this.OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // For this AppType the fifth benefit and its tick are hidden; OnLanguageChanged also
            // blanks that label's text.
            if (GloableConfig.AppType == "ging")
            {
                lblBenefit5.Visible = picTick5.Visible = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (componentInitialize)
            {
                // Keeps equal margins on both sides: with left 12 and client width 674 the
                // separator is 650 wide. Height is reset to 1 on every resize.
                lblSeperator.Width = this.ClientSize.Width - lblSeperator.Left * 2;
                lblSeperator.Height = 1;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // Opens the purchase address and leaves the reminder open.
            FileManager.OpenURL(App.URL.Purchase);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            //显示注册对话框前，当前窗体取消置顶
            bool topMosted = this.TopMost;
            // The previous TopMost value is saved above and restored by the dialog's FormClosed
            // handler, so the reminder keeps its topmost state afterwards.
            this.TopMost = false;

            Form form = null;
            // The AppType chooses which registration dialog is shown.
            if (GloableConfig.AppType == "ging")
            {
                form = new RegisterForm2(); 
            }
            else 
            {
                form = new RegisterForm();
            }
            
            //以免lblRemid.SelectionColor不能生效，第一次显示的时候，窗体一定要是最上层的（和系统类型有关）
            form.FormClosed += (s, eo) =>
            {
                this.TopMost = topMosted;
            };

            //如果对话框OK，那么关闭自身，并设置关闭原因DialogResult.OK
            if (form.ShowDialog() == DialogResult.OK)
            {
                //关闭自身
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 显示试用期还剩多少天
        /// </summary>
        private void ShowTrialDaysLeft()
        {
            //获取试用期剩余天数
            int days = RegisterMgr.GetTrialDaysLeft();

            // Registered users get an empty reminder even though the days were fetched. Otherwise,
            // zero or negative days show the expired text.
            if (RegisterMgr.IsRegistered())
            {
                lblRemid.Text = "";
            }
            else
            {
                //根据剩余天数，显示不同的提示文字
                if (days <= 0)
                {
                    lblRemid.Text = ScreenCaptureLanguage.Lang.regTrialExpired;
                }
                else
                {
                    //试用期剩余天数替换符
                    string enumSymbol = "[#Days#]";

                    //提示语，比如"You have 30 days left for your trial."
                    string srcText = ScreenCaptureLanguage.Lang.regTrialDaysLeft;

                    //获取试用期剩余天数替换符的位置
                    int index = srcText.IndexOf(enumSymbol);

                    //找不到，表明提示语不正确
                    if (index == -1)
                    {
                        // If the translation lacks the placeholder, lblRemid keeps its previous
                        // text and height.
                        return;
                    }

                    //要用剩余天数替换的位置
                    string dayLeft = days.ToString();

                    //替换天数后的新内容
                    string dstText = srcText.Substring(0, index) +
                                     dayLeft +
                                     srcText.Substring(index + enumSymbol.Length);

                    //显示剩余试用期天数
                    lblRemid.Text = dstText;

                    //获取用剩余天数替换后的文字，选中剩余天数
                    lblRemid.Select(index, dayLeft.Length);

                    //设置天数的颜色
                    lblRemid.SelectionColor = System.Drawing.Color.Red;

                    //设置天数的字体大小
                    lblRemid.SelectionFont = GloableConfig.Fonts.Font32;

                    //检测文字长度是过否超出了显示范围，也需要调少设置
                    Size sze = lblRemid.PreferredSize;
                    // Example: for "You have [#Days#] days left." with 7 days, index is 9, so the
                    // text becomes "You have 7 days left." and characters 9 to 9 are colored red
                    // at Font32. The height is then three times the preferred height if the
                    // preferred width exceeds the label width, otherwise twice.
                    if (sze.Width > lblRemid.Width)
                    {
                        //如果超出，那么需要的显示行数为默认行数的3倍
                        lblRemid.Height = lblRemid.PreferredSize.Height * 3;
                    }
                    else
                    {
                        //如果不超出，那么需要的显示行数为默认行数的2倍
                        lblRemid.Height = lblRemid.PreferredSize.Height * 2;
                    }
                }
            }
        }

        /// <summary>
        /// 更新窗体上的控件布局
        /// </summary>
        private void UpdateLayout()
        {
            // Vertically centers each tick on its label. For label top 203, label height 20 and
            // tick height 11, the top is 203 + 9/2 = 207 with integer division.
            picTick1.Top = lblBenefit1.Top + (lblBenefit1.Height - picTick1.Height) / 2;
            picTick2.Top = lblBenefit2.Top + (lblBenefit2.Height - picTick2.Height) / 2;
            picTick3.Top = lblBenefit3.Top + (lblBenefit3.Height - picTick3.Height) / 2;
            picTick4.Top = lblBenefit4.Top + (lblBenefit4.Height - picTick4.Height) / 2;
            picTick5.Top = lblBenefit5.Top + (lblBenefit5.Height - picTick5.Height) / 2;
        }

        /// <summary>
        /// 多语种智能化
        /// </summary>
        private void OnLanguageChanged()
        {
            //改变文本
            this.Text = ScreenCaptureLanguage.Lang.regTrialVersionReminder;
            
            lblBenefitTitle.Text = ScreenCaptureLanguage.Lang.regRegistredVersionBenefits;
            lblBenefit1.Text = ScreenCaptureLanguage.Lang.regRegistredVersionBenefits1;
            lblBenefit2.Text = ScreenCaptureLanguage.Lang.regRegistredVersionBenefits2;
            lblBenefit3.Text = ScreenCaptureLanguage.Lang.regRegistredVersionBenefits3;
            lblBenefit4.Text = ScreenCaptureLanguage.Lang.regRegistredVersionBenefits4;
            // Blanked for the same AppType that hides this label in OnLoad.
            lblBenefit5.Text = GloableConfig.AppType == "ging" ? "" : ScreenCaptureLanguage.Lang.regRegistredVersionBenefits5;
            
            btnRegister.Text = ScreenCaptureLanguage.Lang.btnRegister;
            btnPurchase.Text = ScreenCaptureLanguage.Lang.commPurchase;
            // While trial days remain, Cancel is captioned btnEvaluate; once they run out it uses
            // btnCancel.
            btnCancel.Text = RegisterMgr.GetTrialDaysLeft() > 0 ? ScreenCaptureLanguage.Lang.btnEvaluate : ScreenCaptureLanguage.Lang.btnCancel;

            //显示试用期剩余天数
            ShowTrialDaysLeft();

            //更新布局
            UpdateLayout();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer components container before the base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Zenvitor.ScreenCapture.Controls.RtfLabel lblRemid;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.Label lblBenefitTitle;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit3;
        private System.Windows.Forms.Label lblBenefit4;
        private System.Windows.Forms.Label lblBenefit5;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnRegister;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnPurchase;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnCancel;
        private System.Windows.Forms.PictureBox picTick1;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.PictureBox picTick4;
        private System.Windows.Forms.PictureBox picTick5;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialReminderForm));
            this.lblRemid = new Zenvitor.ScreenCapture.Controls.RtfLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.btnRegister = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnPurchase = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick5 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRemid
            // 
            this.lblRemid.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.lblRemid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblRemid.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblRemid.ForeColor = System.Drawing.Color.FromArgb(255, 108, 0);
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
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(200, 211, 219);
            this.lblSeperator.Location = new System.Drawing.Point(12, 157);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(650, 1);
            this.lblSeperator.TabIndex = 2;
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(62, 159, 167);
            this.lblBenefitTitle.Location = new System.Drawing.Point(46, 175);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(500, 20);
            this.lblBenefitTitle.TabIndex = 3;
            this.lblBenefitTitle.Text = "label1";
            this.lblBenefitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.Location = new System.Drawing.Point(70, 203);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit1.TabIndex = 4;
            this.lblBenefit1.Text = "label1";
            this.lblBenefit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.Location = new System.Drawing.Point(70, 231);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit2.TabIndex = 5;
            this.lblBenefit2.Text = "label2";
            this.lblBenefit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.Location = new System.Drawing.Point(70, 259);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit3.TabIndex = 6;
            this.lblBenefit3.Text = "label3";
            this.lblBenefit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.Location = new System.Drawing.Point(70, 287);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit4.TabIndex = 7;
            this.lblBenefit4.Text = "label4";
            this.lblBenefit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.Location = new System.Drawing.Point(70, 315);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit5.TabIndex = 8;
            this.lblBenefit5.Text = "label5";
            this.lblBenefit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnRegister.Location = new System.Drawing.Point(329, 382);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.Size = new System.Drawing.Size(91, 28);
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
            this.btnPurchase.Location = new System.Drawing.Point(443, 382);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.Size = new System.Drawing.Size(91, 28);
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
            this.btnCancel.Location = new System.Drawing.Point(558, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picTick1
            // 
            this.picTick1.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick1.Location = new System.Drawing.Point(56, 208);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(12, 11);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick2.Location = new System.Drawing.Point(56, 236);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(12, 11);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick3.Location = new System.Drawing.Point(56, 264);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(12, 11);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick4.Location = new System.Drawing.Point(56, 292);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(12, 11);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 15;
            this.picTick4.TabStop = false;
            // 
            // picTick5
            // 
            this.picTick5.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick5.Location = new System.Drawing.Point(56, 320);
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
            this.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.ClientSize = new System.Drawing.Size(674, 437);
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
            this.Name = "TrialReminderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TrialReminderForm";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
