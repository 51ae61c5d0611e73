using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    public class MainFrameForm : FrameForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lnkHelp;
        private System.Windows.Forms.LinkLabel lnkSettings;
        private System.Windows.Forms.LinkLabel lnkLogin;
        private System.Windows.Forms.LinkLabel lnkGetVip;

        public MainFrameForm()
            : base()
        {
            InitializeComponent();
            LoadVisualStyles();
        }

        /// <summary>
        /// Static events are subscribed here, after base load, so the handlers never run before the
        /// links exist.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Any change in account state re-applies the VIP link visibility and the login text,
            // then re-lays out the links.
            Account.RegisterStatusMightChanged += Account_RegisterStatusMightChanged;
            foreach (var link in new []{lnkHelp,lnkSettings,lnkLogin})
            {
                link.MouseEnter += (o, ee) => ((LinkLabel)o).LinkColor = Color.FromArgb(138, 237, 255);
                link.MouseLeave += (o, ee) => ((LinkLabel)o).LinkColor = Color.White;
            }
            lnkGetVip.MouseEnter += (o, ee) => ((LinkLabel)o).LinkColor = Color.FromArgb(255, 206, 37);
            lnkGetVip.MouseLeave += (o, ee) => ((LinkLabel)o).LinkColor = Color.FromArgb(255, 252, 0);
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
            // In the designer the designer strings stay; at run time the localized texts are
            // applied once at load.
            if (!DesignMode)
            {
                OnLanguageChanged();
            }
        }

        /// <summary>
        /// Empty hooks for subclasses; the point is in screen coordinates.
        /// </summary>
        protected virtual void OnMoreButtonClicked(Point ptLocation)
        {
            
        }

        protected virtual void OnSettingsButtonClicked(Point ptLocation)
        {
            
        }

        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The menu anchors at the link's bottom-left edge, just inside its left padding,
            // converted to screen coordinates.
            OnMoreButtonClicked(lnkHelp.PointToScreen(new Point(lnkHelp.Padding.Left, lnkHelp.Height)));
        }

        private void lnkSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnSettingsButtonClicked(lnkSettings.PointToScreen(new Point(lnkSettings.Padding.Left, lnkSettings.Height)));
        }

        private void lnkLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Account.Display(AccDisplayTabType.Login);
        }

        private void lnkGetVip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Account.DisplayPurchase();
        }

        private void Account_RegisterStatusMightChanged(object sender, EventArgs e)
        {
            UpdateAccountStatus();
        }

        private void UpdateAccountStatus()
        {
            lnkGetVip.Visible = !Account.IsActived;
            lnkLogin.Text = Account.IsLogged? LangEx.Get("Account") : LangEx.Get("Login");
            UpdateLayout();
        }

        private void LoadVisualStyles()
        {
            // Padding is scaled for DPI so the gaps between links match at any scale factor.
            lnkHelp.Padding = lnkSettings.Padding = lnkLogin.Padding = lnkGetVip.Padding = DpiProcessor.GetScaledPadding(4,0,4,0);
            lnkHelp.Font = lnkSettings.Font = lnkLogin.Font = lnkGetVip.Font = Fonts.Font12;
        }

        /// <summary>
        /// Links are placed right to left, starting at the minimize button, a scaled gap apart and
        /// centered in the header. Example: button at X 800, gap 2, Help width 35 gives Help X 763.
        /// Must run after text changes, because AutoSize widths follow the text.
        /// </summary>
        private void UpdateLayout()
        {
            SuspendLayout();
            var whitespace = DpiProcessor.GetScaledValue(2, ScaleXY.X);
            var minButtonsLeft = GetMinButtonRect().X;
            lnkHelp.Location = new Point(minButtonsLeft - whitespace - lnkHelp.Width, (HeaderHeight - lnkHelp.Height) / 2);
            lnkSettings.Location = new Point(lnkHelp.Left - whitespace - lnkSettings.Width, (HeaderHeight - lnkSettings.Height) / 2);
            lnkLogin.Location = new Point(lnkSettings.Left - whitespace - lnkLogin.Width, (HeaderHeight - lnkLogin.Height) / 2);
            // The VIP link keeps its slot even while hidden.
            lnkGetVip.Location = new Point(lnkLogin.Left - whitespace - lnkGetVip.Width, (HeaderHeight - lnkGetVip.Height) / 2);
            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            lnkHelp.Text = LangEx.Get("CommHelp");
            lnkSettings.Text = LangEx.Get("ButtonSettings");
            // The login text is reset here, and UpdateAccountStatus then swaps it for "Account"
            // when logged in. Keep that call last, or a logged-in user sees "Login".
            lnkLogin.Text = LangEx.Get("Login");
            lnkGetVip.Text = LangEx.Get("GetVIPNow");
            UpdateAccountStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Account.RegisterStatusMightChanged -= Account_RegisterStatusMightChanged;
                LanguageProcessor.LanguageChanged -= OnLanguageChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrameForm));
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.lnkSettings = new System.Windows.Forms.LinkLabel();
            this.lnkLogin = new System.Windows.Forms.LinkLabel();
            this.lnkGetVip = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lnkHelp
            // 
            this.lnkHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(170)))), ((int)(((byte)(212)))));
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.BackColor = System.Drawing.Color.Transparent;
            this.lnkHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkHelp.LinkColor = System.Drawing.Color.White;
            this.lnkHelp.Location = new System.Drawing.Point(759, 9);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new System.Drawing.Size(35, 17);
            this.lnkHelp.TabIndex = 0;
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Text = "Help";
            this.lnkHelp.VisitedLinkColor = System.Drawing.Color.White;
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            // 
            // lnkSettings
            // 
            this.lnkSettings.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(170)))), ((int)(((byte)(212)))));
            this.lnkSettings.AutoSize = true;
            this.lnkSettings.BackColor = System.Drawing.Color.Transparent;
            this.lnkSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSettings.LinkColor = System.Drawing.Color.White;
            this.lnkSettings.Location = new System.Drawing.Point(704, 9);
            this.lnkSettings.Name = "lnkSettings";
            this.lnkSettings.Size = new System.Drawing.Size(54, 17);
            this.lnkSettings.TabIndex = 1;
            this.lnkSettings.TabStop = true;
            this.lnkSettings.Text = "Settings";
            this.lnkSettings.VisitedLinkColor = System.Drawing.Color.White;
            this.lnkSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSettings_LinkClicked);
            // 
            // lnkLogin
            // 
            this.lnkLogin.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(170)))), ((int)(((byte)(212)))));
            this.lnkLogin.AutoSize = true;
            this.lnkLogin.BackColor = System.Drawing.Color.Transparent;
            this.lnkLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkLogin.LinkColor = System.Drawing.Color.White;
            this.lnkLogin.Location = new System.Drawing.Point(650, 9);
            this.lnkLogin.Name = "lnkLogin";
            this.lnkLogin.Size = new System.Drawing.Size(40, 17);
            this.lnkLogin.TabIndex = 2;
            this.lnkLogin.TabStop = true;
            this.lnkLogin.Text = "Login";
            this.lnkLogin.VisitedLinkColor = System.Drawing.Color.White;
            this.lnkLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLogin_LinkClicked);
            // 
            // lnkGetVip
            // 
            this.lnkGetVip.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(206)))), ((int)(((byte)(37)))));
            this.lnkGetVip.AutoSize = true;
            this.lnkGetVip.BackColor = System.Drawing.Color.Transparent;
            this.lnkGetVip.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkGetVip.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(0)))));
            this.lnkGetVip.Location = new System.Drawing.Point(578, 9);
            this.lnkGetVip.Name = "lnkGetVip";
            this.lnkGetVip.Size = new System.Drawing.Size(51, 17);
            this.lnkGetVip.TabIndex = 3;
            this.lnkGetVip.TabStop = true;
            this.lnkGetVip.Text = "Get VIP";
            this.lnkGetVip.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(0)))));
            this.lnkGetVip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetVip_LinkClicked);
            // 
            // MainFrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(874, 525);
            this.Controls.Add(this.lnkGetVip);
            this.Controls.Add(this.lnkLogin);
            this.Controls.Add(this.lnkSettings);
            this.Controls.Add(this.lnkHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MainFrameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainFrameForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
