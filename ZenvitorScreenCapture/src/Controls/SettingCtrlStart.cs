/*
 * A settings panel with one option: starting the program with Windows. LoadConfigs copies
 * AppConfig's flag into the checkbox. SaveConfigs writes the flag back and calls
 * AutoRunProcessor.SetAutoRun only when it changed. OnLanguageChanged sets the localized texts and
 * then places the checkbox below the title, sizing the panel to fit.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;

namespace Zenvitor.ScreenCapture.Controls
{
    public class SettingCtrlStart : SettingCtrlBase
    {
        private IContainer components;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Its Checked state mirrors AppConfig.AppAutoRunWhenWindowsStart between LoadConfigs and
        /// SaveConfigs.
        /// </summary>
        private ImageCheckBox chkRunWithWindows;

        public SettingCtrlStart()
        {
            this.InitializeComponent();
        }

        public override void SaveConfigs()
        {
            // SetAutoRun runs only when the choice actually changed. Saving with no change touches
            // nothing beyond the config.
            if (AppConfig.AppAutoRunWhenWindowsStart != this.chkRunWithWindows.Checked)
            {
                AppConfig.AppAutoRunWhenWindowsStart = this.chkRunWithWindows.Checked;
                AutoRunProcessor.SetAutoRun(AppConfig.AppAutoRunWhenWindowsStart);
            }
        }

        /// <summary>
        /// Only sets the checkbox. The auto-run registration is left alone until SaveConfigs.
        /// </summary>
        public override void LoadConfigs()
        {
            this.chkRunWithWindows.Checked = AppConfig.AppAutoRunWhenWindowsStart;
        }

        public override void Reset()
        {
            base.Reset();
            // Unchecking here does not yet turn auto-run off. SaveConfigs sees the difference and
            // then calls SetAutoRun(false).
            this.chkRunWithWindows.Checked = false;
        }

        protected override void OnLanguageChanged()
        {
            // Both texts must be set before UpdateLayout, since the title height decides where the
            // checkbox goes.
            this.lblTitle.Text = LangEx.Get("OptionsStart");
            this.chkRunWithWindows.DescText = LangEx.Get("OptionsAutoStart");
            this.UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            this.chkRunWithWindows.Font = Fonts.Font12;
            this.lblTitle.Font = Fonts.Font14;
            int space = DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            int height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            int vSpace = DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            // The checkbox sits a scaled 9 pixels below the title.
            this.chkRunWithWindows.Top = this.lblTitle.Bottom + vSpace;
            // Replaces the checkbox images loaded from resources with the shared ones from
            // ResMgr.Table.
            this.SetCheckBoxImage();
            // The panel's height ends 5 pixels below the checkbox.
            this.Height = this.chkRunWithWindows.Bottom + 5;
            this.ResumeLayout();
        }

        private void SetCheckBoxImage()
        {
            ImageCheckBox[] ckboxes = new ImageCheckBox[] { chkRunWithWindows };
            // The array form keeps the image setup in one place if more boxes are added; today it
            // covers only one.
            for (int i = 0; i < 1; ++i)
            {
                ckboxes[i].CheckedImage = ResMgr.Table.Checked;
                ckboxes[i].UncheckedImage = ResMgr.Table.Check;
            }
        }

        /// <summary>
        /// The designer container is disposed only on Dispose(true). The base dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls at positions laid out for 96 DPI. UpdateLayout later moves the
        /// checkbox's Top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingCtrlStart));
            this.lblTitle = new System.Windows.Forms.Label();
            this.chkRunWithWindows = new ImageCheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Start";
            // 
            // chkRunWithWindows
            // 
            this.chkRunWithWindows.AutoSize = true;
            this.chkRunWithWindows.Checked = false;
            this.chkRunWithWindows.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRunWithWindows.CheckedImage")));
            this.chkRunWithWindows.CheckOnClick = true;
            this.chkRunWithWindows.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRunWithWindows.DescText = "Start with windows";
            this.chkRunWithWindows.HoverCheckedImg = null;
            this.chkRunWithWindows.HoverUncheckedImg = null;
            this.chkRunWithWindows.Location = new System.Drawing.Point(64, 38);
            this.chkRunWithWindows.Name = "chkRunWithWindows";
            this.chkRunWithWindows.Size = new System.Drawing.Size(139, 16);
            this.chkRunWithWindows.TabIndex = 32;
            this.chkRunWithWindows.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRunWithWindows.UncheckedImage")));
            // 
            // SettingCtrlStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkRunWithWindows);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlStart";
            this.Size = new System.Drawing.Size(560, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
