/*
 * Paints tool strips and their drop-down menus in a flat style. A custom colour table gives solid
 * blue highlights and a white image margin, and overrides draw the background, border, separators
 * and item images. After the base drawing, every strip's background is painted over with one
 * brush, and only drop-downs get a border. Drop-down items draw their image 8 pixels from the
 * left, using a tick image for checked menu items and a grayscale copy for disabled ones. Menu
 * items never get the default check mark.
 */
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Controls
{
    class RecControlToolStripRender : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Built in the constructor from ColorTable.MenuBorder, because a field initializer cannot
        /// read the instance property ColorTable.
        /// </summary>
        Pen menuBorderPen;
        Pen seperatorPen = new Pen(Color.FromArgb(204, 204, 204));
        Brush bkgBrush = new SolidBrush(Color.FromArgb(248, 248, 248));
        /// <summary>
        /// Field initializers run before the constructor body, so with setBackColor true the brush
        /// is always white. Assigning backColor afterwards does not change bkgBrush.
        /// </summary>
        public Color backColor = Color.White;

        /// <summary>
        /// The default of false keeps the 248,248,248 background brush.
        /// </summary>
        public RecControlToolStripRender(bool setBackColor = false) : base(new RecordCtrlToolStripColors())
        {
            if(setBackColor)
                bkgBrush = new SolidBrush(backColor);
            // 背景设置得有点深，带个边框看起来好看些
            menuBorderPen = new Pen(ColorTable.MenuBorder);
        }

        /// <summary>
        /// The base method is not called, so strips that are not drop-downs get no border at all.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // DrawRectangle covers one pixel beyond its width and height, so subtracting 1 keeps
            // the right and bottom edges inside the bounds.
            if (e.ToolStrip is ToolStripDropDown)
            {
                // 只在下拉菜单上面画边框
                e.Graphics.DrawRectangle(menuBorderPen,
                    e.AffectedBounds.Left,
                    e.AffectedBounds.Top,
                    e.AffectedBounds.Width - 1,
                    e.AffectedBounds.Height - 1);
            }
        }

        /// <summary>
        /// Only images of items on a drop-down get custom placement; items on the strip itself use
        /// the default rendering.
        /// </summary>
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // ToolStripDropDownMenu中的项目
            if (e.Item.IsOnDropDown)
            {
                int leftSpace = 8;
                Image img = e.Image;
                if (e.Item is ToolStripMenuItem)
                {
                    // 三级菜单被选中的项目，图片使用一个对号标记
                    ToolStripMenuItem mi = e.Item as ToolStripMenuItem;
                    // A checked menu item shows the tick resource instead of its own image.
                    if (mi != null && mi.Checked)
                    {
                        img = Resources.advcap_ctrl_ichk_checked;
                    }
                }

                // 不可用的菜单项，画成灰色
                if (!e.Item.Enabled)
                {
                    // This check runs last and grays e.Image rather than img. A checked, disabled
                    // item therefore shows its own image in gray, not the tick.
                    img = ImageOperator.ApplyEffect(e.Image, new GrayscaleEffect());
                }

                if (img != null)
                {
                    // The image is drawn at its natural size and vertically centred. For an item
                    // height of 24 and an image height of 16, the top is 12 - 8 = 4.
                    e.Graphics.DrawImage(img,
                        new Rectangle(leftSpace, e.Item.Height / 2 - img.Height / 2, img.Width, img.Height)
                        );
                    // When the item is disabled and img differs from e.Image, img is the grayscale
                    // copy made for this call, so it is disposed right after drawing.
                    if (!e.Item.Enabled && img != e.Image)
                    {
                        img.Dispose();
                    }
                }
            }
            else
            {
                base.OnRenderItemImage(e);
            }
        }

        /// <summary>
        /// Menu items skip check-mark drawing entirely, because OnRenderItemImage already shows
        /// their checked state. All other items keep the default check.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            if (!(e.Item is ToolStripMenuItem))
            {
                base.OnRenderItemCheck(e);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // A vertical separator is one line along the content's left edge, inset 2 pixels at
            // the top and bottom. Horizontal separators fall through to the base method, which
            // takes its colours from SeparatorDark and SeparatorLight.
            if (e.Vertical)
            {
                e.Graphics.DrawLine(seperatorPen,
                    e.Item.ContentRectangle.Left,
                    e.Item.ContentRectangle.Top + 2,
                    e.Item.ContentRectangle.Left,
                    e.Item.ContentRectangle.Bottom - 2

                    );
                return;
            }

            base.OnRenderSeparator(e);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // The base method paints first, then bkgBrush covers the whole client area. Any
            // background colour that the base method draws from the colour table ends up painted
            // over.
            base.OnRenderToolStripBackground(e);

            e.Graphics.FillRectangle(bkgBrush, e.ToolStrip.ClientRectangle);
        }

        /// <summary>
        /// Where a gradient's begin, middle and end are all the same colour, the gradient renders
        /// as one solid colour.
        /// </summary>
        private class RecordCtrlToolStripColors : ProfessionalColorTable
        {
            /// <summary>
            /// With all three stops white, the image column of drop-down menus has no shading
            /// behind item images.
            /// </summary>
            public override System.Drawing.Color ImageMarginGradientBegin
            {
                get
                {
                    return System.Drawing.Color.White;
                }
            }
            public override System.Drawing.Color ImageMarginGradientEnd
            {
                get
                {
                    return System.Drawing.Color.White;
                }
            }
            public override System.Drawing.Color ImageMarginGradientMiddle
            {
                get
                {
                    return System.Drawing.Color.White;
                }
            }

            /// <summary>
            /// The borders of pressed and selected buttons use 94,175,214, which sits around the
            /// 142,213,247 fill.
            /// </summary>
            public override System.Drawing.Color ButtonPressedBorder
            {
                // 点中按钮的边框颜色
                get
                {
                    return Color.FromArgb(94, 175, 214);
                }
            }
            public override System.Drawing.Color ButtonPressedGradientBegin
            {
                // 渐变按下按钮开始端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonPressedGradientEnd
            {
                // 渐变按下按钮结束端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonPressedGradientMiddle
            {
                // 渐变按下按钮中间颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonCheckedGradientBegin
            {
                // 渐变选中按钮开始端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonCheckedGradientEnd
            {
                // 渐变选中按钮结束端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonCheckedGradientMiddle
            {
                // 渐变选中按钮中间颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonSelectedBorder
            {
                // 获得焦点的按钮边框颜色
                get
                {
                    return Color.FromArgb(94, 175, 214);
                }
            }
            public override System.Drawing.Color ButtonSelectedGradientBegin
            {
                // 渐变获得焦点的按钮开始端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonSelectedGradientEnd
            {
                // 渐变获得焦点的按钮结束端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color ButtonSelectedGradientMiddle
            {
                // 渐变获得焦点的按钮中间颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            /// <summary>
            /// This colour is also read by the constructor for menuBorderPen, which outlines
            /// drop-downs.
            /// </summary>
            public override System.Drawing.Color MenuBorder
            {
                // 下拉菜单边框色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }
            /// <summary>
            /// A transparent border means highlighted menu items show no outline.
            /// </summary>
            public override System.Drawing.Color MenuItemBorder
            {
                // 菜单边框颜色
                get
                {
                    return Color.Transparent;
                }
            }
            public override System.Drawing.Color MenuItemPressedGradientBegin
            {
                // 渐变按下菜单开端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color MenuItemPressedGradientEnd
            {
                // 渐变按下菜单结束端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color MenuItemPressedGradientMiddle
            {
                // 渐变按下菜单中间颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }


            /// <summary>
            /// The table sets a flat selected-item colour alongside the selected gradient pair.
            /// </summary>
            public override System.Drawing.Color MenuItemSelected
            {
                // 选中菜单项的背景色
                get
                {
                    return Color.FromArgb(238, 246, 251);
                }
            }

            public override System.Drawing.Color MenuItemSelectedGradientBegin
            {
                // 渐变选中菜单开始端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override System.Drawing.Color MenuItemSelectedGradientEnd
            {
                // 渐变选中菜单结束端颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            /// <summary>
            /// Dark and light are the same colour, so separators drawn by the base method appear as
            /// one colour.
            /// </summary>
            public override System.Drawing.Color SeparatorDark
            {
                // 分割线暗端颜色
                get
                {
                    return Color.FromArgb(133, 145, 162);
                }
            }
            public override System.Drawing.Color SeparatorLight
            {
                // 分割线亮端颜色
                get
                {
                    return Color.FromArgb(133, 145, 162);
                }
            }

            /// <summary>
            /// Whatever the base method paints with this colour is covered by bkgBrush in
            /// OnRenderToolStripBackground.
            /// </summary>
            public override System.Drawing.Color ToolStripDropDownBackground
            {
                // 菜单下拉背景色
                get
                {
                    return Color.White;
                }
            }
        }

    }
}
