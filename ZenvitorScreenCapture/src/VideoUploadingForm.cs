/*
 * Shows a modal dialog that uploads one video file for a logged-in user, lets the user edit its
 * title, description and optional watch password, and returns the video URL the server gave.
 * ShowVideoUploadingForm builds the form. OnLoad then gives one ShowmoreUploader its base URLs and
 * an initial TaskInfo and starts a background thumbnail, and OnShown starts the upload. Uploader
 * callbacks are passed to the UI thread, where they move the progress bar, store the URLs and
 * enable OK on success, or show parsed error details on failure. OK copies the edited fields into
 * the same TaskInfo and calls UpdateInfo; a successful result sets VideoUrl and closes the form.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using RecCloud;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.WXFFMPEG;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using log4net;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Showmore;
using Zenvitor.CommUtilities.Native;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
    public class VideoUploadingForm : PopupFrameForm
    {
        /// <summary>
        /// Both base URLs are copied onto the uploader in OnLoad, before OnShown starts the upload.
        /// </summary>
        private const string API_BASEURL_CLIENT = "https://api.videocloud.example/api/client";
        private const string API_BASEURL_USER = "https://api.videocloud.example/api/user?action=video-edit";
        /// <summary>
        /// Set only by the private constructor. The public parameterless constructor leaves it
        /// null, and File.Exists(null) is false, so such a form starts no upload and makes no
        /// thumbnail.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Returns "" without showing anything when no account is logged in. Otherwise it blocks
        /// until the dialog closes and returns VideoUrl, which is null unless the info save
        /// succeeded.
        /// </summary>
        public static string ShowVideoUploadingForm(Form owner, string filePath)
        {
            if (Account.IsLogged)
            {
                using (VideoUploadingForm form = new VideoUploadingForm(filePath)
                {
                    Owner = owner
                })
                {
                    form.ShowDialog();
                    return form.VideoUrl;
                }
            }

            return "";
        }
        
        private ILog log = LogManager.GetLogger(typeof(VideoUploadingForm));
        /// <summary>
        /// One uploader per form; the callbacks compare their sender to this reference and drop
        /// events from any other instance.
        /// </summary>
        private ShowmoreUploader uploader = new ShowmoreUploader();
        /// <summary>
        /// Filled on upload success but published through VideoUrl only after the later info update
        /// succeeds.
        /// </summary>
        private string videoUrl = "";
        private bool descInputed = false;
        /// <summary>
        /// Read fresh from the language table on each access, so the comparison in
        /// txtDescription_TextChanged follows the current language.
        /// </summary>
        private string DefaultDescText { get { return LangEx.Get("Description"); } }
        /// <summary>
        /// Page opened in the browser after a successful info save when AppConfig.UploadOpenWeb is
        /// on.
        /// </summary>
        private string playUrl;
        
        public VideoUploadingForm()
        {
            this.InitializeComponent();
            this.LoadVisualStyles();            
        }

        /// <summary>
        /// Stores nothing itself: the progress bar's own flag is the single state read by both the
        /// bar and the guard in btnOK_Click.
        /// </summary>
        public bool IsUploading
        {
            get { return pgbUpload.IsUploading; }
            set { pgbUpload.IsUploading = value; }
        }

        /// <summary>
        /// Stays null until OnUpdateInfoResult reports success.
        /// </summary>
        public string VideoUrl { get; private set; }

        #region private
        /// <summary>
        /// Chains to the public constructor first, so the designer controls exist before the title
        /// and error label are touched here.
        /// </summary>
        private VideoUploadingForm(string filePath)
            : this()
        {
            this.filePath = filePath;
            txtTitle.Text = System.IO.Path.GetFileNameWithoutExtension(filePath);
            lblErrorMsg.Text = "";
            // Caps the auto-sizing error label at a DPI-scaled 240 by 48, so long server messages
            // wrap and are limited in height instead of widening the dialog.
            lblErrorMsg.MaximumSize = DpiProcessor.GetScaledSize(240, 48);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Centers on the owner only when the owner is visible and not minimized; otherwise
            // centers on the screen.
            StartPosition = Owner != null && Owner.Visible && Owner.WindowState != FormWindowState.Minimized
                ? FormStartPosition.CenterParent
                : FormStartPosition.CenterScreen;

            // Sets the localized texts before UpdateLayout runs inside it, because the centering
            // there uses the auto-sized label heights that those texts produce.
            OnLanguageChanged();

            // Leaving an empty password box shows the tip; PasswordLeave never hides it again.
            txtPassword.Leave += PasswordLeave;
            txtDescription.TextChanged += txtDescription_TextChanged;

            // These must be set here, because OnShown starts the upload right after the form
            // appears.
            uploader.API_BASEURL_CLIENT = API_BASEURL_CLIENT;
            uploader.API_BASEURL_USER = API_BASEURL_USER;
            // Starts with the file name as title and ManualPublish set; btnOK_Click later
            // overwrites title, description, permission and password.
            uploader.TaskInfo = new TaskInfo()
            {
                FileName = filePath,
                Title = System.IO.Path.GetFileNameWithoutExtension(filePath),
                Category = null,
                Description = "",
                Password = "",
                Permission = enumVideoPermission.Publish,
                ManualPublish = true
            };

            // Matches the panel to the checkbox, which the designer leaves unticked, so the panel
            // starts hidden.
            pnlPassword.Visible = chkNeedPassword.Checked;
            // Clears the bar text; SetUploadResult writes success or failure text into it later.
            pgbUpload.Text = "";
            // Returns at once; the probing runs on a worker task.
            this.CreateThumb();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // When the file is missing, no upload starts, IsUploading stays false and btnOK stays
            // disabled, so only Cancel can close the dialog.
            if (File.Exists(filePath))
            {
                log.InfoFormat("Uploading starting: {0}.", GetUploaderTaskDetails(uploader.TaskInfo));
                // Three callbacks: task created (no action), progress and completion, each checked
                // against this form's uploader.
                uploader.StartUpload(OnTaskCreated, OnProgressChanged, OnCompleted);
                // Set after StartUpload, so the progress bar's uploading state and the OK guard
                // switch on together.
                IsUploading = true;
            }
        }

        /// <summary>
        /// Closing the form by any route cancels the upload, including after it has completed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after base.OnClosed. On the Cancel route, btnCancel_Click has already called
            // CancelUpload once.
            uploader.CancelUpload();
        }

        #region upload events
        /// <summary>
        /// Passed to StartUpload but takes no action.
        /// </summary>
        private void OnTaskCreated(ShowmoreUploader sender, TaskCreatedEventArgs e)
        {
        }

        /// <summary>
        /// Callbacks from any uploader other than this form's own instance are ignored.
        /// </summary>
        private void OnProgressChanged(ShowmoreUploader sender, UploadProgressChangedEventArgs e)
        {
            if (sender != uploader) return;

            // Copied to a local before queuing, so the UI-thread lambda does not read the event
            // args later.
            long progress = e.ProgressPercentage;
            this.SafeBeginInvokeCallback(() =>
            {
                pgbUpload.Value = progress;
            });
        }

        private void OnCompleted(ShowmoreUploader sender, UploadCompletedEventArgs e)
        {
            if (sender != uploader) return;

            // IsUploading is cleared before the result is shown, so the OK button stops being
            // ignored from this point.
            this.SafeInvokeCallback(() =>
            {
                IsUploading = false;

                if (e.Error == null)
                {
                    OnUploadSuccessCompleted(e);
                }
                else
                {
                    OnUploadErrorCompleted(e);
                }
            });
        }

        /// <summary>
        /// Stores both URLs for OnUpdateInfoResult and enables OK, which the designer leaves
        /// disabled, so OK becomes clickable only after a successful upload.
        /// </summary>
        private void OnUploadSuccessCompleted(UploadCompletedEventArgs e)
        {
            this.videoUrl = e.VideoUrl;
            this.playUrl = e.PlayUrl;
            btnOK.Enabled = true;
            SetUploadResult(true);
            log.InfoFormat("Uploading successed: {0}, {1}.", filePath, e.VideoUrl);
        }

        private void OnUploadErrorCompleted(UploadCompletedEventArgs e)
        {
            // The generic failure text is written first, so the user still sees a failure if the
            // parsing in ShowErrorInfoToUser throws.
            SetUploadResult(false);
            log.InfoFormat("Uploading failed: {0}, {1}.", filePath, e.Error.ToString());
            ShowErrorInfoToUser(e);
        }

        /// <summary>
        /// Any parse failure, such as non-JSON text, a missing "data", "error_code" or "info" key,
        /// or a non-object root, is only logged, and the generic failure text set earlier stays on
        /// screen.
        /// </summary>
        private void ShowErrorInfoToUser(UploadCompletedEventArgs e)
        {
            try
            {
                // The raw exception text is cut down to the part that starts near "status" before
                // it is parsed as JSON.
                string content = FilterJsonString(e.Error.ToString());
                if (!string.IsNullOrEmpty(content))
                {
                    JObject json = (JObject)JsonConvert.DeserializeObject(content);
                    string errorCode = json["data"]["error_code"].ToString();
                    string info = json["info"].ToString();
                    // Replaces the generic label text with the server's info text and code, joined
                    // by a full-width comma.
                    SetUploadResult(false, (info + "， " + errorCode));
                    // Only these two codes open the upgrade dialog, modal over this form; other
                    // codes just show "info, code" under the progress bar.
                    if (errorCode == "-101" || errorCode == "-103")
                    {
                        // Shown modally with this form as owner and disposed when it closes.
                        using (FileUplaodUpgradeForm form = new FileUplaodUpgradeForm())
                            form.ShowDialog(this);
                    }
                }
            }
            catch (Exception e2)
            {
                // Only the exception message is logged, at info level.
                log.InfoFormat("Uploading Error_code Exception: {0}.", e2.Message);
            }
        }

        /// <summary>
        /// Takes everything from three characters before the first "status" to the end of the error
        /// text, for example index 10 in a 40-character text gives Substring(7, 33). Returns empty
        /// when "status" is absent, so the caller skips parsing; an index below 3 throws, and the
        /// caller's catch logs it.
        /// </summary>
        private string FilterJsonString(string v)
        {
            string content = "";
            int vlen = v.IndexOf("status");
            if (vlen != -1)
            {
                content = v.Substring(vlen - 3, v.Length - vlen + 3);
            }
            return content;
        }

        /// <summary>
        /// A success call changes only the bar text. A failure call also turns the bar text red and
        /// shows lblErrorMsg, which stays blank when errorMsg is left at its default "".
        /// </summary>
        private void SetUploadResult(bool completed, string errorMsg = "")
        {
            if (completed)
            {
                this.pgbUpload.Text = Lang.Get("UploadSuccessful");
            }
            else
            {
                // The red text color is never reset, so it stays for the life of the form.
                this.pgbUpload.ForeColor = Color.Red;
                this.pgbUpload.Text = Lang.Get("UploadFailed");
                this.lblErrorMsg.Text = errorMsg;
                this.lblErrorMsg.Visible = true;
            }
            // Asks the progress bar to repaint so the new text and color are drawn.
            this.pgbUpload.Invalidate();
        }

        #endregion

        /// <summary>
        /// Video probing runs off the UI thread, and the image is assigned back on it. The
        /// thumbnail replaces the placeholder image only when a first-frame file was actually
        /// produced.
        /// </summary>
        private void CreateThumb()
        {
            // When the file is missing, picUpload keeps the placeholder image set in
            // LoadVisualStyles.
            if (File.Exists(filePath))
            {
                Task.Factory.StartNew(() =>
                {
                    // Probing the video and extracting its first frame run on the worker task,
                    // away from the UI thread.
                    VideoInfo info = new VideoInfo(filePath);
                    info.Initialize();
                    var thumbFilePath = info.GetFirstImage();
                    if (File.Exists(thumbFilePath))
                    {
                        this.SafeBeginInvokeCallback(() =>
                        {
                            // The file is loaded on the UI thread, inside the queued callback.
                            picUpload.Image = ImageFileHelper.ImageFromFile(thumbFilePath);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Shows the tip only. The tip is hidden again only when chkNeedPassword_CheckedChanged
        /// unticks the box.
        /// </summary>
        private void PasswordLeave(object sender, EventArgs e)
        {
            if (txtPassword.Text == "")
            {
                lblPasswordTips.Visible = true;
            }
        }

        /// <summary>
        /// Returns "" for a null TaskInfo, so the log line still formats.
        /// </summary>
        private string GetUploaderTaskDetails(TaskInfo tinfo)
        {            
            if (tinfo != null)
            {
                // Logs only whether a password is set, never the password itself.
                return String.Format("FileName: {0}, Title: {1}, Desc: {2}, Category: {3}, Permission: {4}, Password: {5}",
                    tinfo.FileName, tinfo.Title, tinfo.Description, tinfo.Category, tinfo.Permission, !string.IsNullOrEmpty(tinfo.Password));
            }
            return "";
        }

        
        #endregion

        #region event handlers
        /// <summary>
        /// Reached only after upload success, because btnOK is disabled until
        /// OnUploadSuccessCompleted enables it. The steps are: validate the fields, write them into
        /// TaskInfo, then send them with UpdateInfo.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsUploading) return;

            string title;
            string desc;
            string password;
            int privacyIndex;
            // An empty title makes this return without any message to the user.
            if (!GetVideoInfoSet(out title, out desc, out privacyIndex, out password)) return;
            // The password check applies only when the password box is ticked; the panel is hidden
            // otherwise.
            if (password == "" && chkNeedPassword.Checked)
            {
                lblPasswordTips.Visible = true;
                return;
            }

            SetUploaderTaskInfo(title, desc, password, privacyIndex);
            // The result comes back through OnUpdateInfoResult, which closes the dialog only on
            // success.
            uploader.UpdateInfo(OnUpdateInfoResult);
        }

        /// <summary>
        /// Changes the TaskInfo object built in OnLoad, so FileName, Category and ManualPublish
        /// keep their first values.
        /// </summary>
        private void SetUploaderTaskInfo(string title, string desc, string password, int privacyIndex)
        {
            uploader.TaskInfo.Title = title;
            uploader.TaskInfo.Description = desc;
            uploader.TaskInfo.Permission = GetPermission(privacyIndex);
            // The password is sent only for PasswordWatch; for any other permission it is cleared,
            // even if the box holds text.
            uploader.TaskInfo.Password = uploader.TaskInfo.Permission == enumVideoPermission.PasswordWatch ? password : "";

            log.InfoFormat("Video updating: {0}.", GetUploaderTaskDetails(uploader.TaskInfo));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancels before DoClose; OnClosed then cancels a second time.
            uploader.CancelUpload();
            this.DoClose();
        }

        private void chkNeedPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking also hides a tip that an earlier empty-password check showed.
            pnlPassword.Visible = chkNeedPassword.Checked;
            if (!chkNeedPassword.Checked) 
            {
                lblPasswordTips.Visible = false;
            }
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            // Once set, the flag stays true, even if the text is later cleared or set back to the
            // placeholder.
            if (!descInputed && !string.IsNullOrEmpty(txtDescription.Text) && txtDescription.Text != DefaultDescText)
            {
                descInputed = true;
            }
        }

        private void pnlPassword_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom edges inside the panel's client
            // area.
            e.Graphics.DrawRectangle(borderPen, 0, 0, pnlPassword.Width - 1, pnlPassword.Height - 1);
        }

        private void btnCanSeePassword_Click(object sender, EventArgs e)
        {
            // Switches between masked and plain text each time it is clicked.
            txtPassword.UseSystemPasswordChar = !txtPassword.UseSystemPasswordChar;
        }

        private void picUpload_Paint(object sender, PaintEventArgs e)
        {
            // Same inset rectangle as pnlPassword_Paint, with a gray pen, framing the thumbnail.
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, picUpload.Width - 1, picUpload.Height - 1);
        }
        #endregion

        #region private
        /// <summary>
        /// Maps the privacy index to a permission: 0 gives PasswordWatch, 1 OpenWatch, 2
        /// ForbidWatch, and any other value, such as -1 or 3, gives Publish.
        /// </summary>
        private enumVideoPermission GetPermission(int privacyIndex)
        {
            switch (privacyIndex)
            {
                case 0: return enumVideoPermission.PasswordWatch;
                case 1: return enumVideoPermission.OpenWatch;
                case 2: return enumVideoPermission.ForbidWatch;
                default: return enumVideoPermission.Publish;
            }
        }

        /// <returns>True if all controls contain valid value. otherwise return false.</returns>
        public bool GetVideoInfoSet(out string title, out string desc, out int privacyIndex, out string password)
        {
            title = txtTitle.Text;
            // The description counts as empty until the user has typed text that differs from the
            // placeholder.
            desc = descInputed ? txtDescription.Text : "";
            // Only 0 (password) or 1 (open) is produced here, so GetPermission yields
            // PasswordWatch or OpenWatch from this path.
            privacyIndex = chkNeedPassword.Checked == false ? 1 : 0;
            // Read even when the box is unticked; SetUploaderTaskInfo clears it unless the
            // permission is PasswordWatch.
            password = txtPassword.Text;

            bool isInvalid = false;
            // Only null or empty fails, so a title made only of spaces passes.
            if (string.IsNullOrEmpty(title))
            {
                isInvalid = true;
            } 
            return !isInvalid;
        }

        private void OnUpdateInfoResult(bool ret, Exception e)
        {
            // Queued to the UI thread because the result arrives through the uploader's callback.
            this.SafeBeginInvokeCallback(() =>
            {                
                if (ret)
                {
                    // VideoUrl is set only after the info save succeeds; closing the dialog any
                    // other way leaves it null, while ShowVideoUploadingForm returns "" only when
                    // not logged in.
                    VideoUrl = videoUrl;
                    DoClose();
                    // The play page opens after the dialog closes, and only when the config option
                    // is on.
                    if (AppConfig.UploadOpenWeb)
                        FileManager.OpenWebUrl(playUrl);
                }
                else
                {
                    // Shows the localized failure text with the exception message on a second
                    // line, or nothing there when no exception was given. The dialog stays open,
                    // so OK can send the info again.
                    MessageBoxForm.Show(this,
                        string.Format("{0}\n{1}",
                                        Lang.Get("VideoInfoSaveFailed"),
                                        e != null ? e.Message : ""),
                                        "",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    // Logs the full exception, unlike the message box, which shows only its
                    // Message.
                    log.ErrorFormat("Update info failed: {0}.", e != null ? e.ToString() : "");
                }
            });
        }

        private void LoadVisualStyles()
        {
            this.Font = Fonts.Font12;
            this.btnCancel.Font = this.btnOK.Font = Fonts.Font12;
            this.pgbUpload.Font = Fonts.Font12;
            this.lblErrorMsg.Font = Fonts.Font11;

            // Placeholder image that CreateThumb replaces once a first frame exists.
            this.picUpload.Image = ResMgr.Table.UploadOK;
            this.txtPassword.Font = Fonts.Font14;
            this.txtPassword.BorderStyle = BorderStyle.None;
            // Images for the normal, hover and pressed states of the show-password button.
            this.btnSeePassword.SetImages(ResMgr.Table.ViewCode, ResMgr.Table.ViewCodeHover, ResMgr.Table.ViewCodeDown);
            this.btnSeePassword.ImageSize = DpiProcessor.GetScaledSize(20, 20);
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Centers the text box vertically on the eye button; for example, heights 24 and 21
            // give an offset of 1 from integer division.
            this.txtPassword.Top = this.btnSeePassword.Top + (this.btnSeePassword.Height - this.txtPassword.Height) / 2;
            // Centers the tip on the password panel's band. For example, panel top 324, panel
            // height 36 and label height 12 give top 324 + 12 = 336.
            this.lblPasswordTips.Top = this.pnlPassword.Top + (this.pnlPassword.Height - this.lblPasswordTips.Height) / 2;
            // Places the error label 8 DPI-scaled pixels below the progress bar.
            this.lblErrorMsg.Top = this.pgbUpload.Bottom + DpiProcessor.GetScaledValue(8, ScaleXY.Y);
            this.ResumeLayout();
        }


        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ButtonUpload");            
            // Puts CommInfo.Name in place of the "[#Website#]" token in the localized title text.
            this.lblTitle.Text = LangEx.Get("UploadTitle").Replace("[#Website#]", CommInfo.Name);
            this.lblDescription.Text = LangEx.Get("UploadDesc");
            this.btnOK.Text = LangEx.Get("Done");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");
            this.chkNeedPassword.DescText = LangEx.Get("UploadNeedPasswordWatch");
            this.lblPasswordTips.Text = LangEx.Get("UplaodInputPassword");

            this.UpdateLayout();
        }
        #endregion

        #region UI代码
        /// <summary>
        /// Static, so one pen serves every instance of the form; pnlPassword_Paint uses it for its
        /// border.
        /// </summary>
        private static readonly Pen borderPen = new Pen(Color.FromArgb(100, 100, 100));

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it exists and only on the managed-dispose
            // path, then defers to the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoUploadingForm));
            this.lblPasswordTips = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnOK = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picUpload = new System.Windows.Forms.PictureBox();
            this.pgbUpload = new Zenvitor.ScreenCapture.Controls.UploadProgressBar();
            this.chkNeedPassword = new Zenvitor.ScreenCapture.Controls.ImageCheckBox();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSeePassword = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).BeginInit();
            this.pnlPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPasswordTips
            // 
            this.lblPasswordTips.AutoSize = true;
            this.lblPasswordTips.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordTips.Location = new System.Drawing.Point(324, 342);
            this.lblPasswordTips.MaximumSize = new System.Drawing.Size(250, 0);
            this.lblPasswordTips.Name = "lblPasswordTips";
            this.lblPasswordTips.Size = new System.Drawing.Size(77, 12);
            this.lblPasswordTips.TabIndex = 20;
            this.lblPasswordTips.Text = "PasswordTips";
            this.lblPasswordTips.Visible = false;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.splitter.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(0, 427);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(600, 1);
            this.splitter.TabIndex = 18;
            this.splitter.TabStop = false;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 428);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(600, 52);
            this.pnlButton.TabIndex = 19;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(360, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 26);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(480, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(17, 172);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(71, 12);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(17, 77);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 12);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Title";
            // 
            // picUpload
            // 
            this.picUpload.Location = new System.Drawing.Point(340, 102);
            this.picUpload.Name = "picUpload";
            this.picUpload.Size = new System.Drawing.Size(240, 136);
            this.picUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpload.TabIndex = 0;
            this.picUpload.TabStop = false;
            this.picUpload.Paint += new System.Windows.Forms.PaintEventHandler(this.picUpload_Paint);
            // 
            // pgbUpload
            // 
            this.pgbUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.pgbUpload.ForeColor = System.Drawing.Color.White;
            this.pgbUpload.IsUploading = false;
            this.pgbUpload.Location = new System.Drawing.Point(339, 244);
            this.pgbUpload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pgbUpload.Maximum = 100L;
            this.pgbUpload.Minimum = 0L;
            this.pgbUpload.Name = "pgbUpload";
            this.pgbUpload.Size = new System.Drawing.Size(240, 20);
            this.pgbUpload.TabIndex = 17;
            this.pgbUpload.Value = 0L;
            // 
            // chkNeedPassword
            // 
            this.chkNeedPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkNeedPassword.Checked = false;
            this.chkNeedPassword.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkNeedPassword.CheckedImage")));
            this.chkNeedPassword.CheckOnClick = true;
            this.chkNeedPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkNeedPassword.DescText = "";
            this.chkNeedPassword.HoverCheckedImg = null;
            this.chkNeedPassword.HoverUncheckedImg = null;
            this.chkNeedPassword.Location = new System.Drawing.Point(17, 297);
            this.chkNeedPassword.MinimumSize = new System.Drawing.Size(20, 20);
            this.chkNeedPassword.Name = "chkNeedPassword";
            this.chkNeedPassword.Size = new System.Drawing.Size(22, 20);
            this.chkNeedPassword.TabIndex = 13;
            this.chkNeedPassword.TextMaxWidth = 1000;
            this.chkNeedPassword.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkNeedPassword.UncheckedImage")));
            this.chkNeedPassword.CheckedChanged += new System.EventHandler(this.chkNeedPassword_CheckedChanged);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.Location = new System.Drawing.Point(339, 276);
            this.lblErrorMsg.MaximumSize = new System.Drawing.Size(250, 0);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(83, 12);
            this.lblErrorMsg.TabIndex = 21;
            this.lblErrorMsg.Text = "Error message";
            this.lblErrorMsg.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.Location = new System.Drawing.Point(20, 102);
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(298, 40);
            this.txtTitle.TabIndex = 22;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(20, 197);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(298, 70);
            this.txtDescription.TabIndex = 23;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(12, 9);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(240, 21);
            this.txtPassword.TabIndex = 24;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnSeePassword
            // 
            this.btnSeePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeePassword.ImageDown = null;
            this.btnSeePassword.ImageHover = null;
            this.btnSeePassword.ImageNormal = null;
            this.btnSeePassword.Location = new System.Drawing.Point(272, 6);
            this.btnSeePassword.Name = "btnSeePassword";
            this.btnSeePassword.Size = new System.Drawing.Size(24, 24);
            this.btnSeePassword.TabIndex = 25;
            this.btnSeePassword.Click += new System.EventHandler(this.btnCanSeePassword_Click);
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.txtPassword);
            this.pnlPassword.Controls.Add(this.btnSeePassword);
            this.pnlPassword.Location = new System.Drawing.Point(17, 324);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(301, 36);
            this.pnlPassword.TabIndex = 26;
            this.pnlPassword.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPassword_Paint);
            // 
            // VideoUploadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this.pnlPassword);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblPasswordTips);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pgbUpload);
            this.Controls.Add(this.chkNeedPassword);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picUpload);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VideoUploadingForm";
            this.Text = "Uploading";
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).EndInit();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private PictureBox picUpload;
        private Label lblTitle;
        private Label lblDescription;
        private ImageCheckBox chkNeedPassword;
        /// <summary>
        /// Its range is 0 to 100 in the designer, so OnProgressChanged passes the percentage to
        /// Value unchanged.
        /// </summary>
        private UploadProgressBar pgbUpload;
        private Splitter splitter;
        private Panel pnlButton;
        /// <summary>
        /// Disabled in the designer; OnUploadSuccessCompleted is its only enabler.
        /// </summary>
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private Label lblPasswordTips;
        private Label lblErrorMsg;
        private TextBox txtTitle;
        private TextBox txtDescription;
        private TextBox txtPassword;
        private ImageButton btnSeePassword;
        private Panel pnlPassword;
        #endregion        
    }
}
