/*
 * Shows one small always-on-top window per upload, stacked upward from the bottom-right of the
 * working area around AdvancedCaptureForm.Instance. Upload creates the form, adds it to the shared
 * static list and restacks all of them; once the form is shown it starts the uploader, whose
 * progress and result events update the bar and labels. When a result arrives, the 500 ms timer
 * starts and closes the window after the mouse has stayed outside it for eight ticks. Closing
 * before a result cancels the upload, and OnClosed removes the form from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities;
using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
    public partial class UploadProgressForm : PopupFrameForm
    {
        /// <summary>
        /// The only way to create the form, since both constructors are private; the window is
        /// positioned before Show so it appears in its stacked place.
        /// </summary>
        internal static void Upload(IUpload uploader)
        {
            var form = new UploadProgressForm(uploader);
            forms.Add(form);
            UpdateFormsLocation();
            form.Show();
        }

        /// <summary>
        /// Each form is placed directly above the previous one and right-aligned to the working
        /// area. Example: with a bottom of 1040 and two forms 80 high, the tops are 960 and 880.
        /// </summary>
        static void UpdateFormsLocation()
        {
            var rect = ScreenProcessor.GetControlInsideWorkingArea(AdvancedCaptureForm.Instance);
            var y = rect.Bottom;
            foreach (var f in forms)
            {
                y -= f.Height;
                f.Location = new Point(rect.Right - f.Width, y);
            }
        }

        static readonly Brush textBrush = new SolidBrush(Color.FromArgb(32, 32, 32));
        static readonly Brush progressBackBrush = new SolidBrush(Color.FromArgb(213, 229, 254));
        static readonly Brush progressForeBrush = new SolidBrush(Color.FromArgb(43, 123, 244));
        /// <summary>
        /// Open progress windows in stacking order, with the oldest nearest the bottom; shared by
        /// every instance and changed by Upload and OnClosed.
        /// </summary>
        static List<UploadProgressForm> forms = new List<UploadProgressForm>();
        static ILog log = LogManager.GetLogger(typeof(UploadProgressForm));

        /// <summary>
        /// isUploading gates cancellation in CancelUpload; isCompleted switches OnPaint from the
        /// bar to the result labels and OnClosing from cancelling to stopping the timer.
        /// </summary>
        bool isUploading = false;
        bool isCompleted = false;
        IUpload uploader;
        /// <summary>
        /// Counts consecutive timer ticks with the mouse outside the window; it is reset to zero
        /// whenever the mouse hovers over it.
        /// </summary>
        int mouseNotHoverTickCount = 0;

        CancellationTokenSource tokenSource = new CancellationTokenSource();

        int progress;
        int Progress
        {
            get
            {
                return progress;
            }
            set
            {
                // Clamps the value to 0..100 and repaints only the bar area when the value
                // actually changes; for example, 130 becomes 100.
                var v = value < 0 ? 0 : value > 100 ? 100 : value;
                if (progress != v)
                {
                    progress = v;
                    this.Invalidate(GetProgressRect());
                }
            }
        }

        UploadProgressForm()
        {
            InitializeComponent();

            LoadVisualStyles();

            this.Text = "";
        }

        UploadProgressForm(IUpload uploader) : this()
        {
            this.uploader = uploader;
            // A null uploader subscribes to nothing, so the form stays at 0% and StartUpload does
            // nothing.
            if (this.uploader != null)
            {
                this.uploader.UploadingResultGot += OnUploadingResultGot;
                this.uploader.UploadingProgressChanged += OnUploadingProgressChanged;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            if (!this.DesignMode)
            {
                OnLanguageChanged();
                LanguageProcessor.LanguageChanged += OnLanguageChanged;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The upload starts only after the window is visible, so the first progress events
            // find a shown form.
            StartUpload();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel)
            {
                // A finished upload only needs the auto-close timer stopped; an unfinished one is
                // cancelled before the window goes away.
                if (isCompleted)
                    timer.Stop();
                else
                    CancelUpload();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Removing the form from the static list keeps later restacking from including it, and
            // detaching the handler stops the static event from calling a closed form.
            forms.Remove(this);
            LanguageProcessor.LanguageChanged -= OnLanguageChanged;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!isCompleted)
            {
                var rect = GetProgressRect();
                e.Graphics.FillRectangle(progressBackBrush, rect);
                if (Progress > 0)
                {
                    // Example: with the unscaled width of 340 and Progress at 25, the filled part
                    // is 85 pixels wide.
                    float totalWidth = rect.Width * Progress / 100f;
                    e.Graphics.FillRectangle(progressForeBrush, rect.Left, rect.Top, totalWidth, rect.Height);
                }

                // Percentage
                e.Graphics.DrawString(string.Format("{0}%", Progress), Fonts.Font12, Brushes.White, rect, StrFormat.BothCentered);
            }
        }

        Rectangle GetProgressRect()
        {
            // The design coordinates are scaled for the current DPI and match the 10-pixel side
            // margins of the 360-wide form.
            return new Rectangle(DpiProcessor.GetScaledPoint(10, 48), DpiProcessor.GetScaledSize(340, 14));
        }

        private void CancelUpload()
        {
            try
            {
                // Nothing is cancelled before StartUpload has run; errors are logged rather than
                // thrown, so the window still closes.
                if (isUploading)
                {
                    log.Info("Canceling uploading...");
                    uploader?.StopUploading();
                    tokenSource.Cancel();
                }
            }
            catch (Exception exp)
            {
                log.ErrorFormat("Canel uploading error: {0}.", exp.Message);
            }
        }

        void StartUpload()
        {
            try
            {
                if (uploader != null)
                {
                    // Set before StartUploading so that a close during the start call still
                    // cancels the upload.
                    isUploading = true;
                    log.Info("Started uploading: " + uploader.FilePath);
                    uploader.StartUploading();
                }
            }
            catch (Exception exp)
            {
                log.ErrorFormat("Start error: {0}.", exp.Message);
            }
        }

        void OnUploadingResultGot(int result, string param)
        {
            isCompleted = true;
            // Every result starts the auto-close timer; UI work goes through
            // SafeBeginInvokeCallback or SafeInvokeCallback instead of touching controls directly,
            // because this event comes from the uploader.
            this.SafeBeginInvokeCallback(timer.Start);

            if (result == 0)    // Success
            {
                // On success, a non-empty param is a web address; it is opened only when
                // AppConfig.UploadOpenWeb is set, and the window closes at once either way.
                if (!string.IsNullOrEmpty(param))   // Web page
                {
                    if (AppConfig.UploadOpenWeb)
                        FileManager.OpenWebUrl(param);
                    this.SafeBeginInvokeCallback(() => 
                    {
                        DoClose();
                    });
                }
                else
                {
                    this.SafeBeginInvokeCallback(() =>
                    {
                        lblFailed.Text = LangEx.Get("UploadSuccessful");
                        lblFailed.Visible = true;
                        this.Invalidate();
                    });
                }
            }
            else
            {
                this.SafeInvokeCallback(() =>
                {
                    // lblFailed already holds the localized failure text from OnLanguageChanged;
                    // the link is shown only for uploaders that also allow uploading through a web
                    // page.
                    lblFile.Visible = false;
                    lblFailed.Visible = true;
                    lnkLearnMore.Visible = uploader.CanUploadInWebpage;
                    UpdateLayout();
                    this.Invalidate();
                });
            }
        }

        void OnUploadingProgressChanged(double percent)
        {
            this.SafeInvokeCallback(() =>
            {
                // The percentage is clamped and then truncated, so 42.9 shows as 42.
                Progress = percent > 100 ? 100 : percent < 0 ? 0 : (int)percent;
                isUploading = true;
            });
        }

        void lnkLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(uploader?.WebpageToUpload);
            DoClose();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed) return;

            // The Bounds of a top-level form and Control.MousePosition are both in screen
            // coordinates.
            if (Bounds.Contains(Control.MousePosition))
                mouseNotHoverTickCount = 0;
            else
                mouseNotHoverTickCount++;

            // With the 500 ms interval, eight ticks means about four seconds without the mouse
            // over the window.
            if (mouseNotHoverTickCount >= 8)
            {
                timer.Stop();
                DoClose();
            }
        }

        void LoadVisualStyles()
        {
            RoundStyle = RoundStyle.None;
            CornerRadius = 0;
            
            HeaderBackColor = Color.White;

            lblFailed.Font = lnkLearnMore.Font = Fonts.Font14;
            lblFile.Font = Fonts.Font12;
        }

        void UpdateLayout()
        {
            this.SuspendLayout();

            lblFile.Size = DpiProcessor.GetScaledSize(340, 18);
            // Centres both labels horizontally; for example, a width of 360 and a label width of
            // 107 give a Left of 126.
            lblFailed.Left = (this.Width - lblFailed.Width) / 2;
            lnkLearnMore.Left = (this.Width - lnkLearnMore.Width) / 2;
            // When the learn-more link is not shown below it, the failure message moves down to a
            // scaled y of 42.
            if (uploader?.CanUploadInWebpage == false)
                lblFailed.Top = DpiProcessor.GetScaledValue(42, ScaleXY.Y);

            this.ResumeLayout();
        }

        void OnLanguageChanged()
        {
            this.Text = LangEx.Get("UploadUploading");
            lblFailed.Text = LangEx.Get("UploadUploadFailed");
            lnkLearnMore.Text = LangEx.Get("LearnMore");
            if (uploader != null)
            {
                // Shows only the file name, because the label truncates with an ellipsis; the full
                // path goes in the tooltip.
                lblFile.Text = Path.GetFileName(uploader.FilePath);
                toolTip.SetToolTip(lblFile, uploader.FilePath);
            }
            UpdateLayout();
            this.Invalidate();
        }
    }
}
