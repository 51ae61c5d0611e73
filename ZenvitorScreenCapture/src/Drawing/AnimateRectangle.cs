/*
 * Draws a selection rectangle with a "marching ants" border. The owner form's paint code calls
 * Draw, while a 100 ms timer, run by Start and Stop, repaints the form and shifts the dotted pen's
 * dash offset, so each repaint shows the dashes a step further along. The timer and pens are
 * released when the owner form is disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Drawing
{
    //Represent animated ant walk rectangle
    internal class AnimateRectangle
    {
        private static readonly int WIDTH = 4;
        private static readonly int PEN_WIDTH = 2;
        private readonly Pen dotPen = new Pen(Color.FromArgb(40, 163, 255));
        private readonly Pen borderPen = new Pen(Color.FromArgb(40, 163, 255));
        private readonly Pen halfBorderPen = new Pen(Color.FromArgb(40, 163, 255));
        private readonly int dashLenght = 5;
        private int dashPos;
        private Timer timer;

        public AnimateRectangle(Form ownerForm)
        {
            SetPenStyles();
            // OwnerForm must be set before CreateTimer, which hooks disposal only when OwnerForm
            // is non-null.
            OwnerForm = ownerForm;
            CreateTimer();
        }

        public Form OwnerForm { get; private set; }

        public void Start()
        {
            if (timer != null)
            {
                timer.Start();
            }
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }

        public void Draw(Graphics graphics, Rectangle rect, bool moving)
        {
            // An empty rectangle would draw only a stray frame, so nothing is drawn.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            Rectangle innerRec = rect;
            // For rect (10,10,100,50) this gives (9,9,102,52), a one-pixel margin around the
            // selection.
            innerRec.Inflate(1, 1);

            if (moving)
            {
                // While moving, only a sparse dotted outline is drawn and the frame is skipped.
                graphics.DrawRectangle(halfBorderPen, innerRec);
                return;
            }

            Rectangle outerRec = rect;
            outerRec.Inflate(WIDTH, WIDTH);

            // With WIDTH 4, outerRec is (6,6,108,58); excluding innerRec leaves a white band that
            // is filled as the frame background.
            using (var region = new Region(outerRec))
            {
                region.Exclude(innerRec);
                graphics.FillRegion(Brushes.White, region);
            }

            // For the example rect this is (8,8,105,55), centring the two-unit dashed line inside
            // the white band.
            var dotRec = new Rectangle(rect.X - PEN_WIDTH,
                rect.Y - PEN_WIDTH, rect.Width +
                    (PEN_WIDTH * 2) + 1, rect.Height +
                    (PEN_WIDTH * 2) + 1);
            graphics.DrawRectangle(dotPen, dotRec);
            graphics.DrawRectangle(borderPen, innerRec);
            graphics.DrawRectangle(borderPen, outerRec);
        }

        private void SetPenStyles()
        {
            dotPen.Width = PEN_WIDTH;
            dotPen.DashPattern = new float[] { dashLenght, dashLenght };
            halfBorderPen.DashPattern = new float[] { 1, 4 };
        }

        private void CreateTimer()
        {
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                if (OwnerForm != null)
                {
                    OwnerForm.Invalidate();
                }
                dashPos += 1;
                // Ten steps is one full dash-and-gap cycle of the 5-on, 5-off pattern, so wrapping
                // to zero causes no visible jump.
                if (dashPos >= dashLenght * 2)
                {
                    dashPos = 0;
                }
                dotPen.DashOffset = -dashPos;
            };
            if (OwnerForm != null)
            {
                OwnerForm.Disposed += delegate
                {
                    timer.Dispose();
                    dotPen.Dispose();
                    borderPen.Dispose();
                    halfBorderPen.Dispose();
                };
            }
        }
    }
}
