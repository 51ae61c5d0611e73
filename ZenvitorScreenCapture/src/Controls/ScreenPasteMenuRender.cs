using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Renderer for the custom menus, with colours from the nested MenuStripColors table. Dropdown
    /// menus get their own border, separators, arrows, check marks, images and text; top-level
    /// strips and vertical separators fall back to the base drawing.
    /// </summary>
    class ScreenPasteMenuRender : ToolStripProfessionalRenderer
    {
        private readonly StringFormat textFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private Pen seperatorPen;
        private Pen menuBorderPen;

        public ScreenPasteMenuRender()
            : base(new MenuStripColors())
        {
            // ColorTable already returns the MenuStripColors passed to the base constructor, so
            // these pens use its light grey separator colour and its blue border.
            seperatorPen = new Pen(ColorTable.SeparatorDark);
            menuBorderPen = new Pen(ColorTable.MenuBorder);
            textFormat.LineAlignment = StringAlignment.Center;
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item is ToolStripMenuItemEx)
            {
                ToolStripMenuItemEx item = e.Item as ToolStripMenuItemEx;
                // Pressed takes priority over hover, and hover over normal.
                Image arrowImage = item.MouseDown ? ResMgr.Table.MenuArrowDown : item.MouseHover ? ResMgr.Table.MenuArrowHover : ResMgr.Table.MenuArrowNormal;

                Size arrowSize = DpiProcessor.GetScaledSize(10,10);
                Rectangle rect = e.ArrowRectangle;

                // The arrow is centred in the arrow rectangle. For example, a 20-pixel-wide
                // rectangle with a 10-pixel arrow draws it at Left + 5.
                e.Graphics.DrawImage(arrowImage, rect.Left + (rect.Width - arrowSize.Width) / 2, rect.Top + (rect.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);
            }
            else
            {
                base.OnRenderArrow(e);
            }
        }
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            if (e.Vertical)
            {
                base.OnRenderSeparator(e);
            }
            else
            {
                // Horizontal separators are one line across the item's vertical middle, from x = 2
                // to Width - 4.
                e.Graphics.DrawLine(seperatorPen, 2, e.Item.Bounds.Height / 2, e.Item.Bounds.Width - 4, e.Item.Bounds.Height / 2);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.IsDropDown)
            {
                // The 1-pixel pen covers one pixel past the given width and height, so the -1
                // keeps the right and bottom edges inside the strip.
                e.Graphics.DrawRectangle(menuBorderPen, 0, 0, e.ToolStrip.Bounds.Width - 1, e.ToolStrip.Bounds.Height - 1);
            }
            else
            {
                base.OnRenderToolStripBorder(e);
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Non-menu items get only the base drawing, because the null check below then returns.
            if (e.Item is ToolStripMenuItem == false)
            {
                base.OnRenderItemCheck(e);
            }
            ToolStripMenuItem menuItem = e.Item as ToolStripMenuItem;
            if (menuItem == null || menuItem.Checked == false)
            {
                return;
            }
            int leftPadding = DpiProcessor.GetScaledValue(8, ScaleXY.X);

            Image image = ResMgr.Table.Checked;
            if (!e.Item.Enabled)
            {
                // Disabled items show a grayscale copy of the check image.
                image = Zenvitor.ScreenCaptureImage.ImageOperator.ApplyEffect(image, new Zenvitor.ScreenCaptureImage.GrayscaleEffect());
            }
            if (image != null)
            {
                Size size = DpiProcessor.GetScaledSize(14,14);             
                // The check sits in the same 14x14 slot as item images. For example, an item 24
                // high gives top = (24 - 14) / 2 = 5.
                Rectangle rect = new Rectangle(leftPadding, (e.Item.Height - size.Height) / 2, size.Width, size.Height);
                e.Graphics.DrawImage(image, rect);
                if (!e.Item.Enabled)
                {
                    // The grayscale copy is made per paint, so it is released after drawing.
                    image.Dispose();
                }
            }
        }



        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // Only items on dropdowns use the custom image drawing.
            if(e.Item.IsOnDropDown == false)
            {
                base.OnRenderItemImage(e);
                return;
            }
            OnRenderNormalItemImage(e);
        }

        private void OnRenderNormalItemImage(ToolStripItemImageRenderEventArgs e)
        {
            int leftPadding = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            Image image = e.Image;
            ToolStripMenuItem m = e.Item as ToolStripMenuItem;
            // A checked item shows the check image in place of its own image, so both share one
            // slot.
            if (m != null && m.Checked)
            {
                image = ResMgr.Table.Checked;
            }
            Image grayImage = null;
            if (!e.Item.Enabled)
            {
                grayImage = Zenvitor.ScreenCaptureImage.ImageOperator.ApplyEffect(image, new Zenvitor.ScreenCaptureImage.GrayscaleEffect());
            }
            // With no image and no check, nothing is drawn.
            if (image != null)
            {
                Size size = DpiProcessor.GetScaledSize(14,14);
                Rectangle rect = new Rectangle(leftPadding, e.Item.Height / 2 - size.Height / 2, size.Width, size.Height);
                if (grayImage != null)
                {
                    e.Graphics.DrawImage(grayImage, rect);
                    // This grayscale copy is made per paint and is only used here, so it is
                    // released right after drawing.
                    grayImage.Dispose();
                }
                else
                {
                    e.Graphics.DrawImage(image, rect);
                }
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item is ToolStripMenuItem == false)
            {
                base.OnRenderItemText(e);
                return;
            }
            if (!string.IsNullOrEmpty(e.Text))
            {
                int leftPadding = DpiProcessor.GetScaledValue(8, ScaleXY.X);
                Size size = DpiProcessor.GetScaledSize(16,16);
                // Text starts after padding, a 16-wide image slot and padding again. For example,
                // with values 8 and 16 the text starts at x = 8 + 16 + 8 = 32.
                int miss = (int)(leftPadding + size.Width + leftPadding);
                // Disabled items are drawn in grey whatever TextColor is.
                using (Brush brush = new SolidBrush(e.Item.Enabled ? e.TextColor : Color.Gray))
                {
                    // Only the x position moves. NoClip lets text run past the original text
                    // width, and LineAlignment centres it in the content height.
                    Rectangle rect = new Rectangle(miss, e.Item.ContentRectangle.Top, e.TextRectangle.Width, e.Item.ContentRectangle.Height);
                    e.Graphics.DrawString(e.Text, e.TextFont, brush, rect, textFormat);
                }
            }
        }

        /// <summary>
        /// White image margin and background, a blue border, dark blue when pressed and light blue
        /// when selected. Item borders are transparent so a selected item has no outline.
        /// </summary>
        private class MenuStripColors : ProfessionalColorTable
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

            public override Color MenuBorder
            {
                get
                {
                    return Color.FromArgb(84, 170, 212);
                }
            }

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
    }

    class ToolStripMenuItemExTitle : ToolStripMenuItemEx
    {
        protected override System.Drawing.Font TextFont
        {
            get
            {
                return Fonts.Font12 ;
            }
        }
        protected override System.Drawing.Color ForeColorHover
        {
            get
            {
                return Color.FromArgb(138, 237, 255);
            }
        }
        protected override System.Drawing.Color ForeColorNormal
        {
            get
            {
                return Color.White;
            }
        }
        protected override System.Drawing.Color ForeColorDown
        {
            get
            {
                return Color.FromArgb(104, 174, 251);
            }
        }
        private readonly Color backColor = Color.FromArgb(42, 123, 244);

        public ToolStripMenuItemExTitle()
        {
            this.title = true;
            // The visible background comes from backColor, filled in OnPaint, not from BackColor.
            this.BackColor = Color.Transparent ;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base drawing runs first and is then covered completely by the fill below.
            base.OnPaint(e);
            var graphis = e.Graphics;
            using (var backBrush = new SolidBrush(backColor))
            {
                graphis.FillRectangle(backBrush, 0, 0, this.Width, this.Height );
            }
            SizeF size = graphis.MeasureString(this.Text, this.Font);
            // Text is centred from its measured size plus 1 pixel. For example, a width of 200 and
            // text width of 80 give x = 120 / 2 + 1 = 61.
            using (var foreBrush = new SolidBrush(ForeColor))
            {
                graphis.DrawString(this.Text, this.Font, foreBrush, (int)(((float)this.Width - size.Width) / 2f + 1f), (int)(((float)this.Height - size.Height) / 2f + 1f));
            }
        }
    }
} 
