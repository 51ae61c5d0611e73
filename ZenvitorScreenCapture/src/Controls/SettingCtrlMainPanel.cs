/*
 * Lets the user choose whether closing the main panel minimizes to the system tray or exits the
 * program, and stores the choice in AppConfig.AppCloseToTray. The two check boxes behave as an
 * exclusive pair: each Click handler sets the other box to the opposite state, and LoadConfigs and
 * Reset always set them to opposite values. Only chkExit is read on save, so its state alone
 * decides the stored flag.
 */
using Zenvitor.CommUtilities.Native;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// MinToSysTray or Close setting
    /// </summary>
    public class SettingCtrlMainPanel : SettingCtrlBase
    {
        public SettingCtrlMainPanel()
        {
            InitializeComponent();       
        }

        public override void SaveConfigs()
        {
            // Closing to tray is the inverse of the exit box. chkSysTray is not read because the
            // click handlers keep it opposite to chkExit.
            AppConfig.AppCloseToTray = !chkExit.Checked;
        }

        public override void LoadConfigs()
        {
            chkExit.Checked = !AppConfig.AppCloseToTray;
            chkSysTray.Checked = AppConfig.AppCloseToTray;
        }

        public override void Reset()
        {
            base.Reset();
            // The default is to minimize to the tray on close.
            chkExit.Checked = false;
            chkSysTray.Checked = true;
        }

        #region TRANSLATIONS

        protected override void OnLanguageChanged()
        {
            chkSysTray.DescText = LangEx.Get("CommCloseActionMinimizeToSystemTray");
            chkExit.DescText = LangEx.Get("CommCloseActionExitProgram");
            lblTitle.Text = LangEx.Get("OptionsMainPanel");
            lblCloseMainPanel.Text = LangEx.Get("CloseMainPanel");

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();
            chkExit.Font = chkSysTray.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;
            int margin14_y = DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            int margin30_y = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            int margin9_y = DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            // The prompt label sits a scaled 9 pixels under the title, and the two options stack
            // below it with scaled 14-pixel gaps. The control's height then ends 5 pixels under
            // the last option.
            lblCloseMainPanel.Top = lblTitle.Bottom + margin9_y;
            chkSysTray.Top = lblCloseMainPanel.Bottom + margin14_y;
            chkExit.Top = chkSysTray.Bottom + margin14_y;
            SetCheckBoxImage();
            Height = chkExit.Bottom + 5;
            ResumeLayout();
        }

        private void SetCheckBoxImage()
        {
            ImageCheckBox[] allCheckboxes = new ImageCheckBox[] { chkSysTray, chkExit };
            for (int i = 0; i < allCheckboxes.Length; ++i)
            {
                allCheckboxes[i].CheckedImage = ResMgr.Table.Checked;
                allCheckboxes[i].UncheckedImage = ResMgr.Table.Check;
            }
        }
        #endregion TRANSLATIONS

        private void chkSysTray_Click(object sender, EventArgs e)
        {
            // Whatever state the clicked box now has, the other box gets the opposite, so exactly
            // one option stays checked.
            chkExit.Checked = !chkSysTray.Checked;
        }

        private void chkExit_Click(object sender, EventArgs e)
        {
            chkSysTray.Checked = !chkExit.Checked;
        }

        #region DESIGNER

        private IContainer components;
        private Label lblTitle;
        private ImageCheckBox chkExit;
        private ImageCheckBox chkSysTray;
        private Label lblCloseMainPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingCtrlMainPanel));
            lblTitle = new Label();
            lblCloseMainPanel = new Label();
            chkExit = new ImageCheckBox();
            chkSysTray = new ImageCheckBox();
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(31, 25);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(65, 12);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Main panel";

            lblCloseMainPanel.AutoSize = true;
            lblCloseMainPanel.Location = new System.Drawing.Point(62, 38);
            lblCloseMainPanel.Name = "lblCloseMainPanel";
            lblCloseMainPanel.Size = new System.Drawing.Size(143, 12);
            lblCloseMainPanel.TabIndex = 36;
            lblCloseMainPanel.Text = "When closing main panel";

            chkExit.AutoSize = true;
            chkExit.Checked = false;
            chkExit.CheckedImage = (System.Drawing.Image)resources.GetObject("chkExit.CheckedImage");
            chkExit.CheckOnClick = true;
            chkExit.Cursor = Cursors.Hand;
            chkExit.DescText = "Exit program";
            chkExit.HoverCheckedImg = null;
            chkExit.HoverUncheckedImg = null;
            chkExit.Location = new System.Drawing.Point(84, 86);
            chkExit.Name = "chkExit";
            chkExit.Size = new System.Drawing.Size(102, 16);
            chkExit.TabIndex = 38;
            chkExit.UncheckedImage = (System.Drawing.Image)resources.GetObject("chkExit.UncheckedImage");
            chkExit.Click += new EventHandler(chkExit_Click);

            chkSysTray.AutoSize = true;
            chkSysTray.Checked = false;
            chkSysTray.CheckedImage = (System.Drawing.Image)resources.GetObject("chkSysTray.CheckedImage");
            chkSysTray.CheckOnClick = true;
            chkSysTray.Cursor = Cursors.Hand;
            chkSysTray.DescText = "Min to notification area";
            chkSysTray.HoverCheckedImg = null;
            chkSysTray.HoverUncheckedImg = null;
            chkSysTray.Location = new System.Drawing.Point(84, 64);
            chkSysTray.Name = "chkSysTray";
            chkSysTray.Size = new System.Drawing.Size(176, 16);
            chkSysTray.TabIndex = 37;
            chkSysTray.UncheckedImage = (System.Drawing.Image)resources.GetObject("chkSysTray.UncheckedImage");
            chkSysTray.Click += new EventHandler(chkSysTray_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            Controls.Add(chkExit);
            Controls.Add(chkSysTray);
            Controls.Add(lblCloseMainPanel);
            Controls.Add(lblTitle);
            Name = "SettingCtrlMainPanel";
            Size = new System.Drawing.Size(560, 150);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion DESIGNER
    }
}
