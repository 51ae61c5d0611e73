using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A tool strip button drawn from three images: normal, hovered, and pressed or checked,
    /// centred at ImageSize.
    /// </summary>
    public class ToolStripButtonEx : ToolStripButton
    {
        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        public Size ImageSize { get; set; }

        public void SetImage(Image normal, Image hover, Image down)
        {
            NormalImage = normal;
            HoverImage = hover;
            DownImage = down;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = (Pressed || Checked) ? (DownImage ?? NormalImage) : Selected ? (HoverImage ?? NormalImage) : NormalImage;
            if (image == null)
            {
                base.OnPaint(e);
                return;
            }
            Owner?.Renderer.DrawButtonBackground(new ToolStripItemRenderEventArgs(e.Graphics, this));
            Size size = ImageSize.IsEmpty ? image.Size : ImageSize;
            e.Graphics.DrawImage(image, new Rectangle((Width - size.Width) / 2, (Height - size.Height) / 2, size.Width, size.Height));
        }
    }
}
