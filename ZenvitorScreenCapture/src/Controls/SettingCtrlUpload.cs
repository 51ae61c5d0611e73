using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The settings page's upload section: whether the web page opens after an upload.
    /// </summary>
    public class SettingCtrlUpload : SettingCtrlBase
    {
        private readonly Label lblTitle = new Label { AutoSize = true };
        private readonly CheckBox chkOpenWebPage = new CheckBox { AutoSize = true };

        public SettingCtrlUpload()
        {
            Controls.Add(lblTitle);
            Controls.Add(chkOpenWebPage);
        }

        public override void LoadConfigs()
        {
            chkOpenWebPage.Checked = AppConfig.UploadOpenScreenshotNet;
        }

        public override void SaveConfigs()
        {
            AppConfig.UploadOpenScreenshotNet = chkOpenWebPage.Checked;
        }

        public override void Reset()
        {
            base.Reset();
            chkOpenWebPage.Checked = true;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("ImageEditorRibbonUpload");
            chkOpenWebPage.Text = LangEx.Get("OpenWebpage");
            SuspendLayout();
            lblTitle.Font = Fonts.Font14;
            chkOpenWebPage.Font = Fonts.Font12;
            lblTitle.Location = new Point(DpiProcessor.GetScaledValue(31, ScaleXY.X), DpiProcessor.GetScaledValue(25, ScaleXY.Y));
            chkOpenWebPage.Location = new Point(lblTitle.Left, lblTitle.Bottom + DpiProcessor.GetScaledValue(9, ScaleXY.Y));
            Height = chkOpenWebPage.Bottom + 5;
            ResumeLayout();
        }
    }
}
