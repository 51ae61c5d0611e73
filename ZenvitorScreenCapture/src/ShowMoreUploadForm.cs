/*
 * Collects the title, description, category, privacy level and optional password for uploading one
 * file, and returns them as a ShowMoreVideoMeta. The static Show creates the form, sets FilePath,
 * runs it modally and reads Meta once the dialog closes. The constructor builds the controls, then
 * applies images and fonts, then sets localized text; OnLoad fills the title and both combo boxes.
 * Clicking OK checks the password, builds Meta in SaveMetaInfo and closes with OK. Category combo
 * positions mirror the categories array, and privacy combo positions are mapped to permissions by
 * index.
 */
using Zenvitor.CommUtilities.Showmore;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public partial class ShowMoreUploadForm : PopupFrameForm
    {
        /// <summary>
        /// Fetched once per form instance for the current app language; it may be null, which both
        /// InitCategoryAndPrivacy and SaveMetaInfo handle.
        /// </summary>
        private CategoryInfo[] categories = ShowmoreUploader.GetCategries(AppConfig.AppLanguage);

        /// <summary>
        /// Set only when a category named "Others" is found; SaveMetaInfo falls back to it when the
        /// selected index does not map into categories.
        /// </summary>
        private CategoryInfo defaultCategoryInfo = null;

        /// <summary>
        /// To support showmore upload
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="meta">uploadform data</param>
        internal static bool Show(Form callerForm, string filePath, out ShowMoreVideoMeta meta)
        {
            // Meta is read inside the using block, before the form is disposed. Any result other
            // than OK, such as closing from the title bar, yields a null meta and false.
            using (var uploadForm = new ShowMoreUploadForm()
            {
                FilePath = filePath,
                Owner = callerForm,
            })
            {
                uploadForm.CenterToOwnerOrScreen();           
                if (uploadForm.ShowDialog() == DialogResult.OK)
                {
                    meta = uploadForm.Meta;
                    return true;
                }
                else
                {
                    meta = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// file path to upload
        /// </summary>
        public string FilePath { get; set; }

        internal ShowMoreVideoMeta Meta { get; private set; }

        /// <summary>
        /// Private, so instances come only from Show. InitializeComponent must run first because
        /// the next two calls change its controls.
        /// </summary>
        private ShowMoreUploadForm()
        {
            InitializeComponent();
            LoadVisualStyles();
            OnLanguageChanged(); // 语言刷新
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // FilePath is assigned by Show's object initializer after the constructor runs, so the
            // title can only be derived here, not in the constructor.
            if (!string.IsNullOrEmpty(this.FilePath))
            {
                this.txtTitle.Text = FileDirectoryProcessor.GetFileTitle(this.FilePath);
            }

            this.InitCategoryAndPrivacy();
        }

        /// <summary>
        /// Each category adds exactly one name, in array order, so combo item i is categories[i];
        /// SaveMetaInfo depends on this. If categories is null the combo stays empty and nothing is
        /// selected; if there is no "Others" entry, the first item is selected.
        /// </summary>
        private void InitCategoryAndPrivacy()
        {
            int defaultSelectedIndex = 0;
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            if (this.categories != null)
            {
                for (int i = 0; i < this.categories.Length; ++i)
                {
                    if (categories[i].Name == "Others")
                    {
                        defaultSelectedIndex = i;
                        defaultCategoryInfo = categories[i];
                        names.Add(LangEx.Get("Others"));
                    }
                    else
                    {
                        names.Add(categories[i].DisplayName);
                    }
                }
            }
            this.cboCategory.Items.AddRange(names.ToArray());
            if (this.cboCategory.Items.Count > defaultSelectedIndex)
            {
                this.cboCategory.SelectedIndex = defaultSelectedIndex;
            }

            // The order here must match the index checks in btnOK_Click,
            // cboPrivacy_SelectedIndexChanged and the switch in SaveMetaInfo, where index 0 means
            // password-protected. Selecting index 3 raises SelectedIndexChanged, which hides the
            // password panel.
            string[] privacys = new string[]
            {
                LangEx.Get("UploadProtected"), // need config password
                LangEx.Get("Public"),
                LangEx.Get("UploadUnPublic"),
                LangEx.Get("Private")
            };
            this.cboPrivacy.Items.AddRange(privacys);
            // default is private
            this.cboPrivacy.SelectedIndex = 3;
        }

        /// <summary>
        /// Only the password-protected option is validated. Returning without setting DialogResult
        /// keeps the dialog open with the warning shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 密码为空, 则报错
            if (cboPrivacy.SelectedIndex == 0 && string.IsNullOrEmpty(txtPassword.Text))
            {
                lblPasswordNeeded.Visible = true;
                return;
            }

            this.SaveMetaInfo();
            this.DialogResult = DialogResult.OK;
        }

        private static readonly Pen pnlBorderPen = new Pen(Color.FromArgb(122, 122, 122));
        private void pnlPrivacy_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom edges inside the panel. The pen
            // is static and shared by all instances.
            e.Graphics.DrawRectangle(pnlBorderPen, 0, 0, pnlPirvacy.Width - 1, pnlPirvacy.Height - 1);
        }

        private void cboPrivacy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaving protected mode also hides any earlier warning, so it does not reappear when
            // another option is chosen.
            this.pnlPirvacy.Visible = (this.cboPrivacy.SelectedIndex == 0);
            if (!pnlPirvacy.Visible)
            {
                lblPasswordNeeded.Visible = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnShowPass_Click(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' shows plain text. So if the text is currently shown, it is
            // masked again and the button returns to its show images; otherwise it is unmasked and
            // gets the hide images.
            char tmpChar = '\0';
            if (this.txtPassword.PasswordChar == tmpChar)
            {
                this.txtPassword.PasswordChar = '*';
                this.btnShowPass.SetImages(ResMgr.Table.ShowPassNormal, ResMgr.Table.ShowPassHover, ResMgr.Table.ShowPassDown);
            }
            else
            {
                this.txtPassword.PasswordChar = tmpChar;
                this.btnShowPass.SetImages(ResMgr.Table.HidePassNormal, ResMgr.Table.HidePassHover, ResMgr.Table.HidePassDown);
            }
        }

        private void SaveMetaInfo()
        {
            this.Meta = new ShowMoreVideoMeta();
            this.Meta.FilePath = this.FilePath;
            this.Meta.Title = this.txtTitle.Text;
            this.Meta.Desc = this.txtDesc.Text;
            int categoryIndex = cboCategory.SelectedIndex;
            // For example, with five categories and index 2 selected, this picks categories[2].
            // With index -1 (empty combo) it picks defaultCategoryInfo, which may itself be null.
            this.Meta.Category = (this.categories != null && categoryIndex >= 0 && categoryIndex < this.categories.Length)
                ? this.categories[categoryIndex]
                : defaultCategoryInfo;
            switch (cboPrivacy.SelectedIndex)
            {
                case 0:
                    this.Meta.Permission = enumVideoPermission.bPassword;
                    this.Meta.Password = this.txtPassword.Text; break;
                case 1:
                    this.Meta.Permission = enumVideoPermission.bPublic;
                    this.Meta.Password = "";
                    break;
                case 2:
                    this.Meta.Permission = enumVideoPermission.bPublicNotSearch;
                    this.Meta.Password = "";
                    break;
                // Covers index 3 and also -1, so an unselected privacy combo falls back to
                // private.
                default:
                    this.Meta.Permission = enumVideoPermission.bPrivate;
                    this.Meta.Password = "";
                    break;
            }
        }

        private void LoadVisualStyles()
        {
            this.Font = Fonts.Font12;
            txtPassword.Font = Fonts.Font12;
            txtPassword.BorderStyle = BorderStyle.None;

            this.ctTag.Image = ResMgr.Table.CommonTipImage;
            this.picShowMore.Image = ResMgr.Table.ShowMoreBig;
            // Scales the designer's 28x20 button size to the current DPI.
            this.btnShowPass.ImageSize = DpiProcessor.GetScaledSize(28, 20);
            this.btnShowPass.SetImages(ResMgr.Table.ShowPassNormal, ResMgr.Table.ShowPassHover, ResMgr.Table.ShowPassDown);
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("UploadVideoInfo");
            // The asterisk marks required fields; the description has none.
            this.lblTitle.Text = LangEx.Get("UploadTitle1") + "*";
            this.lblCategory.Text = LangEx.Get("UploadCategory") + "*";
            this.lblPrivacy.Text = LangEx.Get("UploadPrivacy") + "*";
            this.lblDesc.Text = LangEx.Get("UploadDesc");
            this.lblPasswordNeeded.Text = LangEx.Get("FieldRequired");
            this.btnOK.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");

            // Tip text lists the four options, in a different order from the combo, as name and
            // explanation pairs separated by blank lines.
            System.Text.StringBuilder privacyTipText = new System.Text.StringBuilder();
            privacyTipText.Append(LangEx.Get("Public")).Append("\n").Append(LangEx.Get("PrivacyPublicTip")).Append("\n\n");
            privacyTipText.Append(LangEx.Get("UploadUnPublic")).Append("\n").Append(LangEx.Get("PrivacyUnPublicTip")).Append("\n\n");
            privacyTipText.Append(LangEx.Get("UploadProtected")).Append("\n").Append(LangEx.Get("PrivacyProtectTip")).Append("\n\n");
            privacyTipText.Append(LangEx.Get("Private")).Append("\n").Append(LangEx.Get("PrivacyPrivateTip"));
            ctTag.TipText = privacyTipText.ToString();
        }
    }
}
