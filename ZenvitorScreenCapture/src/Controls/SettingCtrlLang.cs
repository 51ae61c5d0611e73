/*
 * Shows the available languages in a drop-down and applies the chosen one on save. LoadConfigs
 * fills the drop-down from LangEx.LangInfos and preselects the entry whose LanguageName equals
 * AppConfig.AppLanguage. SaveConfigs then passes the entry at the selected index to
 * LanguageProcessor.ChangeLanguage.
 */
using Zenvitor.CommUtilities.Native;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Language settings
    /// </summary>
    public class SettingCtrlLang : SettingCtrlBase
    {
        public SettingCtrlLang()
        {
            InitializeComponent();
        }
       
        public override void SaveConfigs()
        {
            int index = cboLanguage.ComboBox.SelectedIndex;
            // A negative index means nothing is selected, and the language is left unchanged. The
            // index is used directly in Lang.LangInfos, so the drop-down order must match that
            // array.
            if (index >= 0)
            {
                LanguageProcessor.ChangeLanguage(Lang.LangInfos[index]);
            }
        }

        public override void LoadConfigs()
        {
            LoadLanguageCbo();
        }

        public override void Reset()
        {
            base.Reset();
            // Selects the third entry, which requires at least three languages in the drop-down.
            cboLanguage.ComboBox.SelectedIndex = 2;
        }

        #region TRANSLATIONS

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("CommLanguage");

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();
            cboLanguage.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;
            cboLanguage.Height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            cboLanguage.ComboBox.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            int margin14_y = DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            int margin30_y = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            int margin9_y = DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            // The drop-down sits a scaled 14 pixels under the title, and the control's height ends
            // 5 pixels below it.
            cboLanguage.Top = lblTitle.Bottom + margin14_y;
            Height = cboLanguage.Bottom + 5;
            ResumeLayout();
        }

        private void LoadLanguageCbo()
        {
            LangInfo[] infos = LangEx.LangInfos;
            for (int i = 0; i < infos.Length; i++)
            {
                cboLanguage.ComboBox.Items.Add(infos[i].DisplayName);
                // If several entries match the saved language, the last one stays selected. If
                // none matches, the selection is left as it was.
                if (infos[i].LanguageName == AppConfig.AppLanguage)
                {
                    cboLanguage.ComboBox.SelectedIndex = i;
                }
            }
        }
        #endregion TRANSLATIONS

        #region DESIGNER

        private IContainer components;
        private Label lblTitle;
        private RoundDropDownList cboLanguage;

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
            lblTitle = new Label();
            cboLanguage = new RoundDropDownList();
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(31, 25);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(53, 12);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Language";

            cboLanguage.Location = new System.Drawing.Point(64, 41);
            cboLanguage.Name = "cboLanguage";
            cboLanguage.Size = new System.Drawing.Size(263, 20);
            cboLanguage.TabIndex = 38;

            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            Controls.Add(cboLanguage);
            Controls.Add(lblTitle);
            Name = "SettingCtrlLang";
            Size = new System.Drawing.Size(560, 450);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion DESIGNER
    }
}
