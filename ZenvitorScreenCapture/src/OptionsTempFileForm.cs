/*
 * Dialog for the temp-file settings. On load it reads the auto-delete flag and the temp directory
 * from AppConfig, showing RecordEnv.DefaultTempDir when no directory is set. Reset, Browse and the
 * open link only change the controls; AppConfig is written only when OK is clicked. A path that is
 * empty or equal to the default is stored as an empty string, so an empty setting stands for the
 * default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Native;
using Zenvitor.Utils.Record;
namespace Zenvitor.ScreenCapture
{
    public partial class OptionsTempFileForm : FrameForm
    {
        /// <summary>
        /// Used only to record failures when the temp folder is created or opened.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(OptionsTempFileForm));

        public OptionsTempFileForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this font replaces the one the designer code
            // applied.
            this.Font = Fonts.Font12;
        }

        private void OptionsTempFileForm_Load(object sender, EventArgs e)
        {
            // Localised texts are applied before the values are loaded.
            OnLanguageChanged();
            chkDeleteRecTemp.Checked = AppConfig.RecDeleteTempFile;
            txtTempDir.Text = string.IsNullOrEmpty(AppConfig.OutputTempDir) ? RecordEnv.DefaultTempDir : AppConfig.OutputTempDir;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            AppConfig.RecDeleteTempFile = chkDeleteRecTemp.Checked;
            // Example: if the box shows exactly RecordEnv.DefaultTempDir, "" is stored rather than
            // the path.
            AppConfig.OutputTempDir = string.IsNullOrEmpty(txtTempDir.Text) || txtTempDir.Text == RecordEnv.DefaultTempDir ? "" : txtTempDir.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Restores the defaults in the controls only; nothing is saved unless OK follows.
            chkDeleteRecTemp.Checked = true;
            txtTempDir.Text = RecordEnv.DefaultTempDir;
        }

        private void btnSelectTempDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDlg = new FolderBrowserDialog() { Description = Lang.Get("OptionsChooseTempFolder") })
            {
                // The browser opens at the displayed folder only if it still exists on disk.
                if (System.IO.Directory.Exists(txtTempDir.Text))
                {
                    folderDlg.SelectedPath = txtTempDir.Text;
                }
                // If the user cancels or the chosen path is empty, the current text stays as it
                // is.
                if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(folderDlg.SelectedPath))
                {
                    txtTempDir.Text = folderDlg.SelectedPath;
                }
            }
        }

        private void lnkOpenTempDir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The folder is created if it is missing, then opened; any failure is only logged, and
            // the user sees no message.
            string dir = txtTempDir.Text.Trim();
            try
            {
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
                FileDirectoryProcessor.OpenDirectory(dir, "");
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in create or open temp dir: {0}, {1}.", dir, ex.Message);
            }
        }

        private void txtTempDir_MouseDown(object sender, MouseEventArgs e)
        {
            // Hides the caret in the read-only box; the Enter handler does the same when focus
            // arrives by keyboard.
            Zenvitor.WinAPI.User32.HideCaret(((Control)sender).Handle);
        }

        private void txtTempDir_Enter(object sender, EventArgs e)
        {
            Zenvitor.WinAPI.User32.HideCaret(((Control)sender).Handle);
        }

        /// <summary>
        /// Sets every visible caption from the Lang keys.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("OptionsTempDirSettings");
            chkDeleteRecTemp.Text = Lang.Get("OptionsDeleteTempFile");
            lblTempDir.Text = Lang.Get("OptionsTempDir");
            lnkOpenTempDir.Text = Lang.Get("OptionsOpenTempDir");
            btnOk.Text = Lang.Get("ButtonOK");
            btnCancel.Text = Lang.Get("ButtonCancel");
            btnReset.Text = Lang.Get("Reset");
        }
    }
}
