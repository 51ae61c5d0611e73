/*
 * Shows a dialog that thanks the user for registering, shows who the product is registered to, and
 * lists the benefits gained. The constructor builds the controls, sets the flag that lets resize
 * handling run, and applies fonts. It then fills all localized texts through OnLanguageChanged,
 * which ends by calling UpdateLayout to size the headline and line each tick icon up with its
 * benefit row. The separator is stretched on resize, and the OK button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class RegisterSuccessForm : FrameForm
    {
        /// <summary>
        /// Size events can be raised while lblSeperator may still be null. This flag turns true
        /// only after InitializeComponent returns, and OnSizeChanged checks it before touching the
        /// separator.
        /// </summary>
        private bool componentInitialize = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picTick5;
        private System.Windows.Forms.PictureBox picTick4;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick1;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnOK;
        private System.Windows.Forms.Label lblBenefit5;
        private System.Windows.Forms.Label lblBenefit4;
        private System.Windows.Forms.Label lblBenefit3;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefitTitle;
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.Label lblRemid;
        private System.Windows.Forms.Label lblRegEmail;

        public RegisterSuccessForm()
        {
            InitializeComponent();
            this.componentInitialize = true;
            this.TopMost = true;

            this.Font = Fonts.Font12;
            this.lblRemid.Font = Fonts.Font24Bold;
            this.lblRegEmail.Font = Fonts.Font14;
            this.lblBenefitTitle.Font = Fonts.Font14Bold;

            this.OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With app type "ging", the fifth benefit row and its tick are hidden. Its text is
            // still assigned in OnLanguageChanged.
            if (AppConfig.AppType == "ging")
            {
                this.lblBenefit5.Visible = this.picTick5.Visible = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (this.componentInitialize)
            {
                // Keeps equal margins on both sides. For example, Left 12 in a 592-wide client
                // gives a width of 592 - 24 = 568.
                this.lblSeperator.Width = this.ClientSize.Width - lblSeperator.Left * 2;
                this.lblSeperator.Height = 1;
            }
        }

        private void UpdateLayout()
        {
            // Scales the designer size of 568x52 for the current DPI. The email line then copies
            // its width and left edge, so both centered texts share one column.
            this.lblRemid.Size = DpiProcessor.GetScaledSize(568, 52);
            this.lblRegEmail.Width = this.lblRemid.Width;
            this.lblRegEmail.Left = this.lblRemid.Left;

            // Centers each 11-pixel tick on its 20-pixel row. Row 1 at 179 gives 179 + (20 - 11) /
            // 2 = 183, since integer division drops the half.
            this.picTick1.Top = lblBenefit1.Top + (lblBenefit1.Height - picTick1.Height) / 2;
            this.picTick2.Top = lblBenefit2.Top + (lblBenefit2.Height - picTick2.Height) / 2;
            this.picTick3.Top = lblBenefit3.Top + (lblBenefit3.Height - picTick3.Height) / 2;
            this.picTick4.Top = lblBenefit4.Top + (lblBenefit4.Height - picTick4.Height) / 2;
            this.picTick5.Top = lblBenefit5.Top + (lblBenefit5.Height - picTick5.Height) / 2;
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("RegisterThankYou");
            this.lblRemid.Text = LangEx.Get("RegisterThankYou");
            if (App.ShowRegInfo)
            {
                string email = RegisterMgr.GetRegisteredEmail();
                // Falls back to the Windows user name when no registered email is found. If the
                // localized text lacks the placeholder, it shows unchanged.
                if (string.IsNullOrEmpty(email))
                {
                    email = Environment.UserName;
                }
                this.lblRegEmail.Text = LangEx.Get("RegisterRegistredFor").Replace("[#email@email.com#]", email);
            }
            else
            {
                // Nothing in this form shows the label again once it is hidden here.
                lblRegEmail.Visible = false;
            }
            this.lblBenefitTitle.Text = LangEx.Get("RegisterBenefitsGot");
            this.lblBenefit1.Text = LangEx.Get("RegisterBenefits1");
            this.lblBenefit2.Text = LangEx.Get("RegisterBenefits2");
            this.lblBenefit3.Text = LangEx.Get("RegisterBenefits3");
            this.lblBenefit4.Text = LangEx.Get("RegisterBenefits4");
            this.lblBenefit5.Text = LangEx.Get("RegisterBenefits5");
            this.btnOK.Text = LangEx.Get("ButtonOK");

            this.UpdateLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// Positions are in 96-DPI units, and AutoScaleMode.Dpi rescales them. btnOK is both the
        /// accept and cancel button, so Enter and Esc also dismiss the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterSuccessForm));
            this.picTick5 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblRemid = new System.Windows.Forms.Label();
            this.lblRegEmail = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            this.SuspendLayout();
            // 
            // picTick5
            // 
            this.picTick5.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick5.Location = new System.Drawing.Point(25, 296);
            this.picTick5.Name = "picTick5";
            this.picTick5.Size = new System.Drawing.Size(12, 11);
            this.picTick5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick5.TabIndex = 33;
            this.picTick5.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick4.Location = new System.Drawing.Point(25, 268);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(12, 11);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 32;
            this.picTick4.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick3.Location = new System.Drawing.Point(25, 240);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(12, 11);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 31;
            this.picTick3.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick2.Location = new System.Drawing.Point(25, 212);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(12, 11);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 30;
            this.picTick2.TabStop = false;
            // 
            // picTick1
            // 
            this.picTick1.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picTick1.Location = new System.Drawing.Point(25, 184);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(12, 11);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 29;
            this.picTick1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.DisabledBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_disabled;
            this.btnOK.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HasIcon = false;
            this.btnOK.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnOK.Icon = null;
            this.btnOK.Location = new System.Drawing.Point(480, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnOK.Size = new System.Drawing.Size(91, 28);
            this.btnOK.TabIndex = 28;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.Location = new System.Drawing.Point(39, 291);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit5.TabIndex = 26;
            this.lblBenefit5.Text = "label5";
            this.lblBenefit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.Location = new System.Drawing.Point(39, 263);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit4.TabIndex = 25;
            this.lblBenefit4.Text = "label4";
            this.lblBenefit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.Location = new System.Drawing.Point(39, 235);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit3.TabIndex = 24;
            this.lblBenefit3.Text = "label3";
            this.lblBenefit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.Location = new System.Drawing.Point(39, 207);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit2.TabIndex = 23;
            this.lblBenefit2.Text = "label2";
            this.lblBenefit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.Location = new System.Drawing.Point(39, 179);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit1.TabIndex = 22;
            this.lblBenefit1.Text = "label1";
            this.lblBenefit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(17, 150);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(500, 20);
            this.lblBenefitTitle.TabIndex = 21;
            this.lblBenefitTitle.Text = "Benefits:";
            this.lblBenefitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(12, 136);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(568, 1);
            this.lblSeperator.TabIndex = 20;
            // 
            // lblRemid
            // 
            this.lblRemid.BackColor = System.Drawing.SystemColors.Control;
            this.lblRemid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblRemid.Location = new System.Drawing.Point(12, 44);
            this.lblRemid.Name = "lblRemid";
            this.lblRemid.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblRemid.Size = new System.Drawing.Size(568, 52);
            this.lblRemid.TabIndex = 17;
            this.lblRemid.Text = "Thank you for your registeration!";
            this.lblRemid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblRegEmail
            // 
            this.lblRegEmail.Location = new System.Drawing.Point(12, 100);
            this.lblRegEmail.Name = "lblRegEmail";
            this.lblRegEmail.Size = new System.Drawing.Size(568, 24);
            this.lblRegEmail.TabIndex = 34;
            this.lblRegEmail.Text = "Registered to ...";
            this.lblRegEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RegisterSuccessForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(592, 370);
            this.Controls.Add(this.lblRegEmail);
            this.Controls.Add(this.picTick5);
            this.Controls.Add(this.picTick4);
            this.Controls.Add(this.picTick3);
            this.Controls.Add(this.picTick2);
            this.Controls.Add(this.picTick1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblBenefit5);
            this.Controls.Add(this.lblBenefit4);
            this.Controls.Add(this.lblBenefit3);
            this.Controls.Add(this.lblBenefit2);
            this.Controls.Add(this.lblBenefit1);
            this.Controls.Add(this.lblBenefitTitle);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.lblRemid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegisterSuccessForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterSuccessForm";
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
