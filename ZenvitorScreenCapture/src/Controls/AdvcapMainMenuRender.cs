using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The program's menu look: white flat menus with a grey border and a light blue highlight.
    /// Subclasses change how item images are drawn.
    /// </summary>
    public class AdvcapMainMenuRender : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The size item images are drawn at, centred where the image goes; empty keeps each image's own size.
        /// </summary>
        public Size ImageSize { get; set; }

        public AdvcapMainMenuRender() : base(new MenuColors())
        {
            RoundedEdges = false;
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            if (ImageSize.IsEmpty || e.Image == null)
            {
                base.OnRenderItemImage(e);
                return;
            }
            Rectangle area = e.ImageRectangle;
            e.Graphics.DrawImage(e.Image, new Rectangle(area.X + (area.Width - ImageSize.Width) / 2, area.Y + (area.Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height));
        }

        private class MenuColors : ProfessionalColorTable
        {
            private static readonly Color Highlight = Color.FromArgb(235, 242, 255);
            private static readonly Color HighlightBorder = Color.FromArgb(0x2A, 0x7B, 0xF4);
            private static readonly Color Border = Color.FromArgb(0xCC, 0xCC, 0xCC);

            public override Color ToolStripDropDownBackground { get { return Color.White; } }
            public override Color ImageMarginGradientBegin { get { return Color.White; } }
            public override Color ImageMarginGradientMiddle { get { return Color.White; } }
            public override Color ImageMarginGradientEnd { get { return Color.White; } }
            public override Color MenuBorder { get { return Border; } }
            public override Color MenuItemBorder { get { return HighlightBorder; } }
            public override Color MenuItemSelected { get { return Highlight; } }
            public override Color MenuItemSelectedGradientBegin { get { return Highlight; } }
            public override Color MenuItemSelectedGradientEnd { get { return Highlight; } }
            public override Color MenuItemPressedGradientBegin { get { return Highlight; } }
            public override Color MenuItemPressedGradientEnd { get { return Highlight; } }
            public override Color SeparatorDark { get { return Border; } }
            public override Color SeparatorLight { get { return Color.White; } }
        }
    }
}
