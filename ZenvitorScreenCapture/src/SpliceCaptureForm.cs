using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The splice window: each "take screenshot" adds a region capture below the ones before, and
    /// OK opens the joined image in the image editor.
    /// </summary>
    public class SpliceCaptureForm : FrameForm
    {
        private static SpliceCaptureForm instance;
        private readonly List<Image> pieces = new List<Image>();
        private readonly PictureBox picPreview;

        public static SpliceCaptureForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new SpliceCaptureForm();
                }
                return instance;
            }
        }

        /// <summary>
        /// The window the capture was started from; it is brought back when splicing ends.
        /// </summary>
        public object Caller { get; set; }

        private SpliceCaptureForm()
        {
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterScreen;
            Text = LangEx.Get("ScreenshotModeSplice");

            picPreview = new PictureBox { Location = new Point(16, 52), Size = new Size(328, 310), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            var btnAdd = new CustomButton { Text = LangEx.Get("ButtonTakeScreenshot"), Location = new Point(16, 378), Size = new Size(128, 28) };
            var btnOk = new CustomButton { Text = LangEx.Get("ButtonOK"), Location = new Point(160, 378), Size = new Size(84, 28) };
            var btnCancel = new CustomButton { Text = LangEx.Get("ButtonCancel"), Location = new Point(260, 378), Size = new Size(84, 28) };
            btnAdd.Click += (s, e) => AddPiece();
            btnOk.Click += (s, e) => Finish(true);
            btnCancel.Click += (s, e) => Finish(false);
            Controls.AddRange(new Control[] { picPreview, btnAdd, btnOk, btnCancel });
        }

        private void AddPiece()
        {
            Hide();
            // X takes the window off and the windows under it repaint before the screen is taken.
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            var capture = new AllInOneCapture();
            using (CaptureSurface surface = capture.DoCapture(new CaptureArguments { IncludeCursor = AppConfig.CaptureIncludeCursor }))
            {
                Image image = surface == null ? null : surface.GetImageForExport();
                if (image != null)
                {
                    pieces.Add(image);
                    picPreview.Image?.Dispose();
                    picPreview.Image = Splice();
                }
            }
            Show();
        }

        /// <summary>
        /// The pieces one under another, left-aligned, on white.
        /// </summary>
        private Bitmap Splice()
        {
            var result = new Bitmap(pieces.Max(p => p.Width), pieces.Sum(p => p.Height));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.White);
                int y = 0;
                foreach (Image piece in pieces)
                {
                    g.DrawImage(piece, 0, y, piece.Width, piece.Height);
                    y += piece.Height;
                }
            }
            return result;
        }

        private void Finish(bool toEditor)
        {
            if (toEditor && pieces.Count > 0)
            {
                ImageEditorForm.AddSurface(new EditSurface(Splice())
                {
                    ImageFullName = FileNameProcessor.GenerateFileName(FileNameRule.Simple)
                });
                ImageEditorForm.ShowForm();
            }
            else
            {
                (Caller as Form)?.BringToFront();
            }
            pieces.ForEach(p => p.Dispose());
            pieces.Clear();
            picPreview.Image?.Dispose();
            picPreview.Image = null;
            Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Finish(false);
            }
        }
    }
}
