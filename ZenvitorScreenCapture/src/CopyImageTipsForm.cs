using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Tells the user, after a quick-edit capture, that the image was copied to the clipboard and/or
    /// where it was saved. Ticking the box turns these tips off (AppConfig.CaptureShowCopyTips);
    /// the settings' reset of warnings turns them on again.
    /// </summary>
    public class CopyImageTipsForm : FrameForm
    {
        private Label lblCopy;
        private Label lblSave;
        private CheckBox checkboxDoNoShow;
        private CustomButton btnOK;

        public bool ShowCopy
        {
            get { return lblCopy.Visible; }
            set { lblCopy.Visible = value; }
        }

        public bool ShowSave
        {
            get { return lblSave.Visible; }
            set { lblSave.Visible = value; }
        }

        /// <summary>
        /// The saved file's path, put into the saved-to line.
        /// </summary>
        public string SavedPath
        {
            set { lblSave.Text = LangEx.Get("commScreenshotSavedTips").Replace("[#FilePath#]", value); }
        }

        public CopyImageTipsForm()
        {
            InitializeComponent();
            Font = Fonts.Font12;
            Text = App.Name;
            lblCopy.Text = LangEx.Get("commScreenshotCopiedTips");
            lblSave.Text = LangEx.Get("commScreenshotSavedTips").Replace("[#FilePath#]", "");
            checkboxDoNoShow.Text = LangEx.Get("CommDontShowAgain");
            btnOK.Text = LangEx.Get("ButtonOK");

            checkboxDoNoShow.CheckedChanged += (o, e) => AppConfig.CaptureShowCopyTips = !checkboxDoNoShow.Checked;
            btnOK.Click += (o, e) => DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The saved-to line moves up into the copy line's place when there is no copy line.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!lblCopy.Visible)
            {
                lblSave.Top = lblCopy.Top;
            }
        }

        private void InitializeComponent()
        {
            this.lblCopy = new Label { AutoEllipsis = true, Location = new Point(22, 60), Name = "lblCopy", Size = new Size(386, 28) };
            this.lblSave = new Label { AutoEllipsis = true, Location = new Point(22, 94), Name = "lblSave", Size = new Size(386, 48) };
            this.checkboxDoNoShow = new CheckBox
            {
                BackColor = Color.Transparent, Location = new Point(22, 159), Name = "checkboxDoNoShow", Size = new Size(200, 28),
                Text = "Don't show this again", UseVisualStyleBackColor = false
            };
            this.btnOK = new CustomButton
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, FlatStyle = FlatStyle.Flat, ForeColor = Color.White,
                Location = new Point(324, 159), Name = "btnOK", Size = new Size(84, 28), Text = "OK", UseVisualStyleBackColor = false
            };
            this.SuspendLayout();
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(430, 206);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.checkboxDoNoShow);
            this.Controls.Add(this.btnOK);
            this.Name = "CopyImageTipsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
