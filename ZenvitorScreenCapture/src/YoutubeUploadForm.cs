/*
 * Asks the user for YouTube video details before an upload and remembers the chosen category and
 * visibility for later dialogs in the same process. The static constructor loads the localized
 * category list once and makes the category with ID 22 the default. Show runs the form as a modal
 * dialog and, on OK, returns the VideoMeta filled from the fields. btnOK_Click copies the fields
 * into Meta and writes the category and visibility back into the static DefaultMeta, which OnLoad
 * reads to preselect them next time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Native;
using Zenvitor.Net.Upload;

namespace Zenvitor.ScreenCapture
{
    public partial class YoutubeUploadForm : PopupFrameForm
    {
        private static YouTubeCategory[] youTubeCategories;

        /// <summary>
        /// Shared across dialogs: OnLoad preselects from it and btnOK_Click updates it; visibility
        /// starts as private.
        /// </summary>
        public static VideoMeta DefaultMeta { get; set; }

        static YoutubeUploadForm()
        {
            DefaultMeta = new VideoMeta();
            DefaultMeta.IsPublic = false;

            LoadYouTubeCategories();
        }

        public static bool Show(System.Windows.Forms.Form callerForm, string filePath, out VideoMeta meta)
        {
            using (var ytuf = new YoutubeUploadForm() { FilePath = filePath, Owner = callerForm })
            {
                // Centres on the caller only when it is visible and not minimized; otherwise
                // centres on the screen.
                ytuf.StartPosition = callerForm != null && callerForm.Visible && callerForm.WindowState != FormWindowState.Minimized ?
                    System.Windows.Forms.FormStartPosition.CenterParent :
                    System.Windows.Forms.FormStartPosition.CenterScreen;

                if (ytuf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Meta is read before the using block disposes the form.
                    meta = ytuf.Meta;
                    return true;
                }
            }

            meta = null;
            return false;
        }

        static void LoadYouTubeCategories()
        {
            youTubeCategories = Uploader.GetYouTubeCategory(Lang.GetLangCode(AppConfig.AppLanguage));
            foreach (var c in youTubeCategories)
            {
                // Null entries in the category list are skipped here and again in OnLoad.
                if (c == null) continue;

                if (c.ID == 22)
                    DefaultMeta.Category = c;
            }
        }

        public VideoMeta Meta
        {
            get { return meta; }
        }

        public string FilePath { get; set; }

        /// <summary>
        /// Created together with the form, so Meta is never null before OK is pressed.
        /// </summary>
        VideoMeta meta = new VideoMeta();

        YoutubeUploadForm()
        {
            InitializeComponent();
            Font = Fonts.Font12;

            // The two multiline boxes have their designer sizes rescaled explicitly for the
            // current DPI.
            txtFilePath.Size = DpiProcessor.GetScaledSize(478, 46);
            txtDesc.Size = DpiProcessor.GetScaledSize(370, 66);
            
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!String.IsNullOrEmpty(FilePath))
            {
                txtFilePath.Text = FilePath;
                // The title starts from FileDirectoryProcessor.GetFileTitle, while the description
                // and tags start empty in every dialog.
                txtTitle.Text = FileDirectoryProcessor.GetFileTitle(FilePath);
            }

            // Selects the remembered category by ID, or the first entry when none matches or none
            // was remembered.
            cmbCategory.Items.Clear();
            foreach (var c in youTubeCategories)
            {
                if (c == null) continue;
                int index = cmbCategory.Items.Add(c);
                if (DefaultMeta.Category != null && c.ID == DefaultMeta.Category.ID)
                    cmbCategory.SelectedIndex = index;
            }
            if (cmbCategory.SelectedIndex == -1 && cmbCategory.Items.Count > 0)
                cmbCategory.SelectedIndex = 0;

            rbPublic.Checked = DefaultMeta.IsPublic;
            rbPrivate.Checked = !DefaultMeta.IsPublic;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            SaveMetaInfo();
            // Only the category and visibility become defaults; the title, description and tags
            // are not carried over.
            DefaultMeta.Category = Meta.Category;
            DefaultMeta.IsPublic = Meta.IsPublic;
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        void SaveMetaInfo()
        {
            Meta.Title = txtTitle.Text;
            Meta.Description = txtDesc.Text;
            Meta.Tag = txtTags.Text;
            // The as cast leaves Category null when nothing is selected.
            Meta.Category = cmbCategory.SelectedItem as YouTubeCategory;
            Meta.IsPublic = rbPublic.Checked;
        }

        void UpdateLayout()
        {
            // Centres the tip icon vertically on the tags box; for example, a top of 250, a
            // preferred height of 21 and an icon height of 16 give 250 + 10 - 8 = 252.
            ctTag.Top = txtTags.Top + txtTags.PreferredHeight / 2 - ctTag.Height / 2;
        }

        void OnLanguageChanged()
        {
            Text = LangEx.Get("UploadVideoInfo1");
            lblFile.Text = LangEx.Get("UploadFile");
            lblTitle.Text = LangEx.Get("UploadTitle1");
            lblDesc.Text = LangEx.Get("UploadDesc");
            lblTags.Text = LangEx.Get("UploadTags");
            ctTag.TipText = LangEx.Get("UploadTagsTip");
            lblCategory.Text = LangEx.Get("UploadCategory");
            rbPublic.Text = LangEx.Get("UploadPublic");
            rbPrivate.Text = LangEx.Get("UploadPrivate");
            btnOK.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");
            UpdateLayout();
        }
    }
}
