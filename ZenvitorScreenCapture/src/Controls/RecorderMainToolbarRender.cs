/*
 * Custom ToolStrip renderer for the recorder toolbar and its drop-down menus. A nested color table
 * supplies fixed colors for image margins, pressed and selected buttons, menu items, separators
 * and drop-down backgrounds, and the overrides replace arrow, border, image, check and text
 * painting. Arrows and item images are drawn from resource images at DPI-scaled sizes. A menu
 * item's checked state is shown by swapping in a check image instead of the default check box. The
 * constructor builds menuBorderPen from that color table, and one StringFormat serves every menu
 * item text draw.
 */
using System;
using System.Drawing;
using Zenvitor.ScreenCaptureImage;
using Properties = Zenvitor.ScreenCapture.Properties;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    class RecorderMainToolbarRender : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Outline pen for drop-down borders, built once in the constructor and reused on every
        /// paint instead of being created per draw.
        /// </summary>
        Pen menuBorderPen;

        /// <summary>
        /// Color table handed to the base renderer. Pressed buttons, the menu border and pressed
        /// menu items share one color, and selected buttons and selected menu item gradients share
        /// another. The image margin and drop-down background are plain white, and every gradient's
        /// begin, middle and end are equal, so those areas paint flat.
        /// </summary>
        private class RecordToolStripColors : ProfessionalColorTable
        {
            public override Color ImageMarginGradientBegin
            {
                get
                {
                    return Color.White;
                }
            }

            public override Color ImageMarginGradientEnd
            {
                get
                {
                    return Color.White;
                }
            }

            public override Color ImageMarginGradientMiddle
            {
                get
                {
                    return Color.White;
                }
            }

            public override Color ButtonPressedBorder
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color ButtonPressedGradientBegin
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color ButtonPressedGradientEnd
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color ButtonPressedGradientMiddle
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color ButtonSelectedBorder
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedGradientMiddle
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color MenuBorder
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            /// <summary>
            /// Transparent, so no visible outline is drawn around a highlighted menu item.
            /// </summary>
            public override Color MenuItemBorder
            {
                get
                {
                    return Color.Transparent;
                }
            }

            public override Color MenuItemPressedGradientBegin
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color MenuItemPressedGradientEnd
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color MenuItemPressedGradientMiddle
            {
                get
                {
                    return Color.FromArgb(9, 120, 174);
                }
            }

            public override Color MenuItemSelected
            {
                get
                {
                    return Color.FromArgb(238, 246, 251);
                }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            /// <summary>
            /// Both separator colors are equal, so the dark and light lines of a separator look the
            /// same.
            /// </summary>
            public override Color SeparatorDark
            {
                get
                {
                    return Color.FromArgb(229, 229, 229);
                }
            }

            public override Color SeparatorLight
            {
                get
                {
                    return Color.FromArgb(229, 229, 229);
                }
            }

            public override Color ToolStripDropDownBackground
            {
                get
                {
                    return Color.White;
                }
            }
        }

        /// <summary>
        /// Shared by every menu item text draw. NoWrap keeps text on one line and NoClip lets it
        /// run past its rectangle. The constructor adds vertical centering.
        /// </summary>
        private StringFormat textFormat = new StringFormat(
            StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        /// <summary>
        /// Create a new RecorderMainToolbarRender.
        /// </summary>
        public RecorderMainToolbarRender()
            : base(new RecordToolStripColors())
        {
            // ColorTable is the RecordToolStripColors instance passed to the base constructor, so
            // this pen takes its color from that table's MenuBorder.
            menuBorderPen = new Pen(this.ColorTable.MenuBorder);
            textFormat.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Draws an image instead of the default arrow glyph: the ArrowRight image for items on a
        /// drop-down, record_ts_arrow_down for the rest. Both are 10x10 scaled for DPI and centered
        /// in ArrowRectangle. For example, a 20x20 rectangle at (100,0) and an unscaled image put
        /// the image at 100 + 10 - 5 = 105, 0 + 10 - 5 = 5.
        /// </summary>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item.IsOnDropDown)
            {
                Image arrow = ResMgr.Table.ArrowRight;
                Size imgSize =DpiProcessor.GetScaledSize(10, 10);
                e.Graphics.DrawImage(arrow,
                new Rectangle(e.ArrowRectangle.Left + (e.ArrowRectangle.Width / 2) - (imgSize.Width / 2),
                              e.ArrowRectangle.Top + (e.ArrowRectangle.Height / 2) - (imgSize.Height / 2),
                              imgSize.Width,
                              imgSize.Height));
            }
            else
            {
                Image arrow = Properties.Resources.record_ts_arrow_down;
                Size imgSize = DpiProcessor.GetScaledSize(10, 10);
                e.Graphics.DrawImage(arrow,
                new Rectangle(e.ArrowRectangle.Left + (e.ArrowRectangle.Width / 2) - (imgSize.Width / 2),
                              e.ArrowRectangle.Top + (e.ArrowRectangle.Height / 2) - (imgSize.Height / 2),
                              imgSize.Width,
                              imgSize.Height));
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Only draw the border on drop downs
            if (e.ToolStrip is ToolStripDropDown)
            {
                // Width and Height are reduced by one because DrawRectangle paints the right and
                // bottom edges one pixel beyond the given size, which would fall outside
                // AffectedBounds.
                e.Graphics.DrawRectangle(menuBorderPen,
                    e.AffectedBounds.Left,
                    e.AffectedBounds.Top,
                    e.AffectedBounds.Width - 1,
                    e.AffectedBounds.Height - 1);
            }
        }

        /// <summary>
        /// Overridden item image drawing.
        /// </summary>
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // Two kinds of item use the base image drawing: those with an owner item that sit
            // outside a drop-down, and those owned by tsbtnShare or tsBtnStartRecord. Every other
            // item goes through the custom drawing below, including items with no owner item at
            // all.
            if (e.Item.OwnerItem != null
                && (e.Item.IsOnDropDown == false
                || e.Item.OwnerItem.Name == "tsbtnShare" || e.Item.OwnerItem.Name == "tsBtnStartRecord"))
            {

                // An exception from the base renderer is swallowed, so such an item is left
                // without an image rather than aborting the whole paint.
                try
                {
                    base.OnRenderItemImage(e);
                }
                catch { }
                return;
            }
            // Calculate the width of the column
            int columnWidth = DpiProcessor.GetScaledValue(8, ScaleXY.X);

            //
            // Draw the image
            //
            Image image = e.Image;
            // A checked menu item shows the Checked image in place of its own. This is the only
            // way its check state appears, since OnRenderItemCheck skips menu items.
            ToolStripMenuItem menuItem = e.Item as ToolStripMenuItem;
            if (menuItem != null && menuItem.Checked)
            {
                image = ResMgr.Table.Checked;
            }
            // A disabled item is drawn from a grayscale version of e.Image. This runs after the
            // check test, so it replaces the Checked image too.
            if (!e.Item.Enabled)
            {
                image = ImageOperator.ApplyEffect(e.Image, new GrayscaleEffect());
            }

            if (image != null)
            {
                // The image is always drawn at 16x16 scaled for DPI, whatever its own size. The
                // vertical position comes from the item height, not ImageRectangle: an item 24
                // high with an unscaled image gives y = 12 - 8 = 4.
                Size imgSize = DpiProcessor.GetScaledSize(16, 16);

                // Draw the image in location:
                //  x: Centered horizontally in the image rectangle
                //  y: Half the height of the menu item minus half the image height
                e.Graphics.DrawImage(image,
                    new Rectangle(e.ImageRectangle.Left + ((e.ImageRectangle.Width - imgSize.Width) / 2),
                        e.Item.Height / 2 - (imgSize.Height / 2), imgSize.Width, imgSize.Height));
                // Only the grayscale image produced above is disposed here. e.Image and the
                // Checked resource are not disposed.
                if (!e.Item.Enabled)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Suppresses the default check mark for menu items, whose checked state OnRenderItemImage
        /// already draws as an image. Other item types keep the base behavior.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            if ((e.Item is ToolStripMenuItem) == false)
            {
                base.OnRenderItemCheck(e);
            }
        }

        /// <summary>
        /// Changes the rendering when drawing text when the item is selected
        /// or as a drop down to avoid ugly GDI drawn text. Text is drawn
        /// using GDI+, using a StringFormat that will force no trimming.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Non-menu items keep the base text rendering. A menu item with null or empty text
            // draws nothing.
            if ((e.Item is ToolStripMenuItem) == false)
            {
                base.OnRenderItemText(e);
            }
            else if (string.IsNullOrEmpty(e.Text) == false)
            {
                using (Brush brush = new SolidBrush(e.TextColor))
                {
                    // The horizontal extent comes from TextRectangle but the vertical extent from
                    // the whole ContentRectangle. With textFormat's centered LineAlignment, the
                    // text is therefore centered on the item's full content height.
                    Rectangle rect = new Rectangle(e.TextRectangle.Left, e.Item.ContentRectangle.Top, e.TextRectangle.Width, e.Item.ContentRectangle.Height);
                    e.Graphics.DrawString(e.Text, e.TextFont, brush, rect, textFormat);
                }
            }
        }

    }
}
