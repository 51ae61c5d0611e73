using System.Drawing;
using System.Windows.Forms;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The settings page's video section: the file format recordings are saved in.
    /// </summary>
    public class SettingCtrlVideo : SettingCtrlBase
    {
        private const string DefaultFormat = "MP4";
        private readonly Label lblTitle = new Label { AutoSize = true };
        private readonly Label lblFormat = new Label { AutoSize = true };
        private readonly RoundDropDownList cboFormats = new RoundDropDownList();

        public SettingCtrlVideo()
        {
            Controls.Add(lblTitle);
            Controls.Add(lblFormat);
            Controls.Add(cboFormats);
            cboFormats.ComboBox.ForeColor = Color.FromArgb(52, 52, 52);
        }

        public override void LoadConfigs()
        {
            AppConfig.RecVideoFileFormat = cboFormats.ComboBox.LoadItemsWithFix(RecordEnv.VideoFileFormats, AppConfig.RecVideoFileFormat, DefaultFormat);
        }

        public override void SaveConfigs()
        {
            if (cboFormats.ComboBox.SelectedItem != null)
            {
                AppConfig.RecVideoFileFormat = cboFormats.ComboBox.SelectedItem.ToString();
            }
        }

        public override void Reset()
        {
            base.Reset();
            cboFormats.ComboBox.SelectedItem = DefaultFormat;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("OptionsVideo");
            lblFormat.Text = LangEx.Get("OptionsVideoFormat");
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();
            lblTitle.Font = Fonts.Font14;
            lblFormat.Font = cboFormats.Font = Fonts.Font12;
            int vSpace = DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            lblTitle.Location = new Point(DpiProcessor.GetScaledValue(31, ScaleXY.X), DpiProcessor.GetScaledValue(25, ScaleXY.Y));
            lblFormat.Location = new Point(lblTitle.Left, lblTitle.Bottom + vSpace * 2);
            cboFormats.Width = DpiProcessor.GetScaledValue(160, ScaleXY.X);
            cboFormats.Location = new Point(lblFormat.Right + vSpace, lblFormat.Top + (lblFormat.Height - cboFormats.Height) / 2);
            Height = cboFormats.Bottom + DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            ResumeLayout();
        }
    }
}
