/*
 * Shows a topmost overlay covering all screens, drawn over a screenshot, for measuring pixel
 * positions. ShowForm captures the full screen, shows the form modally, and disposes the form and
 * the capture once it closes. Any mouse press fixes a start point, marked by its own cross line. A
 * second cross line and the zoomer follow the cursor. The zoomer shows absolute cursor coordinates
 * until a start point exists, and the offset from that point afterwards. A right click closes the
 * form.
 */
using Zenvitor.ScreenCapture.Drawing;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
    public partial class CrossHairForm : CaptureForm
    {
        /// <summary>
        /// Non-null only while the modal dialog is open, so a repeated ShowForm call brings the
        /// existing form forward instead of capturing again.
        /// </summary>
        private static CrossHairForm instance = null;
        private Point startPos = Point.Empty;
        private bool startPosSet = false;
        /// <summary>
        /// Marks the fixed start point; the crossLine used for the cursor comes from the base
        /// class.
        /// </summary>
        private Zenvitor.ScreenCapture.Drawing.CrossLine startCrossLine = new Zenvitor.ScreenCapture.Drawing.CrossLine(true);

        public static void ShowForm()
        {
            if (instance != null)
            {
                instance.BringToFront();
            }
            else
            {
                try
                {
                    // Lets the windows uncovered by a just-closed menu or dialog repaint before the capture.
                    Application.DoEvents();
                    // ShowDialog blocks, so the capture is disposed only after the form has
                    // closed.
                    using (var surface = Zenvitor.ScreenCapture.CaptureHandler.CaptureFullScreen(AppConfig.CaptureIncludeCursor))
                    {
                        using (instance = new CrossHairForm(surface))
                        {
                            instance.ShowDialog();
                        }
                    }
                }
                finally
                {
                    // Runs even if the capture or the dialog throws, so the next call does not
                    // find a stale instance.
                    instance = null;
                }
            }
        }

        public Image CustomBackgroundImage { get; set; }

        private CrossHairForm(Zenvitor.ScreenCapture.Drawing.CaptureSurface surf)
            : base(surf)
        {
            InitializeComponent();
            //截图窗口默认占满整个屏幕  
            this.Bounds = ScreenProcessor.GetAllScreenBounds();
            this.TopMost = true;
            InitializeCrossLine();
            InitializeZoomer();
            this.Text = LangEx.Get("AdvancedCaptureCrossHair");
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Each press replaces the previous start point, right clicks included.
            startPos = e.Location;
            startPosSet = true;
            this.Invalidate();
        }

        #region OnMouseMove

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouseCurPos = e.Location;
            VerifyZoomAnimation(mouseCurPos, Rectangle.Empty, true);
            this.Invalidate();
        }

        #endregion

        #region OnMouseClick

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.Close();
            }
        }

        #endregion

        #region OnPaint

        /// <summary>  
        /// 在窗口背景上绘图，使用屏幕截图作为其背景图  
        /// </summary>  
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);//必须先调用基类  
            if (Surf != null && Surf.Image != null)
            {
                // The screenshot is stretched to the client rectangle, so it lines up with the
                // screen only when its size matches the form's bounds.
                e.Graphics.DrawImage(Surf.Image, this.ClientRectangle);//绘制背景图  
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The start marker is drawn first, so the cursor line is painted over it.
            if (startPosSet)
            {
                startCrossLine.Draw(e.Graphics, startPos);
            }
            if (crossLine != null)
            {
                crossLine.Draw(e.Graphics, mouseCurPos);
            }
            if (Zoomer != null)
            {
                if (startPosSet)
                {
                    // With a start point at (100, 50) and the cursor at (130, 80), the label reads
                    // "30, 30"; it goes negative above or left of the start.
                    Zoomer.Draw(e.Graphics, mouseCurPos, string.Format("{0}, {1}", mouseCurPos.X - startPos.X, mouseCurPos.Y - startPos.Y), "");
                }
                else
                {
                    Zoomer.Draw(e.Graphics, mouseCurPos, string.Format("{0}, {1}", mouseCurPos.X, mouseCurPos.Y), "");
                }
            }
        }

        #endregion

    }
}
