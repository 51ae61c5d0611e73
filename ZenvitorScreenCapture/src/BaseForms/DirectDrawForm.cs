using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.BaseForms
{
    /// <summary>
    /// A borderless top-most form painted from one bitmap: subclasses draw the whole window into the
    /// buffer in DrawOnBitmapBuffer, and the buffer is shown at each paint.
    /// </summary>
    public class DirectDrawForm : Form
    {
        public DirectDrawForm()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
        }

        protected virtual void DrawOnBitmapBuffer(Bitmap bitmap)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return;
            }
            using (var buffer = new Bitmap(ClientSize.Width, ClientSize.Height))
            {
                DrawOnBitmapBuffer(buffer);
                e.Graphics.DrawImageUnscaled(buffer, 0, 0);
            }
        }
    }
}
