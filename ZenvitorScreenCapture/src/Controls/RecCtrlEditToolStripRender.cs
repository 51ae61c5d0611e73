/*
 * Renders editing tool strips without borders and uses Tag strings to pick a style. A vertical
 * separator whose own Tag is "oper" or "cfg" gets a custom line. A checked button on a strip whose
 * Tag is "oper" gets a stretched background image, and one on a "cfg" strip gets no background.
 * Everything else falls back to ToolStripProfessionalRenderer, with a colour table that changes
 * only the hover colours.
 */
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture.Controls
{
    class RecCtrlEditToolStripRender : ToolStripProfessionalRenderer
    {
        Pen seperatorPenOper = new Pen(Color.FromArgb(170, 170, 170));
        Pen seperatorPenCfg = new Pen(Color.FromArgb(20, 74, 126));
        Brush bkgBrush = new SolidBrush(Color.FromArgb(248, 248, 248));

        public RecCtrlEditToolStripRender() : base(new RecCtrlEditToolStripColors())
        {
        }

        /// <summary>
        /// This override draws nothing, so no strip rendered here ever has a border.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // 不画边框
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            if (e.Vertical)
            {
                // This Tag comes from the separator item itself, whereas the button background
                // code reads the Tag of the owning ToolStrip.
                string tag = e.Item.Tag as string;
                if (!string.IsNullOrEmpty(tag))
                {
                    // An "oper" separator is a grey line one pixel inside the content's left edge,
                    // inset 1 pixel at the top and bottom. A "cfg" separator spans the full
                    // content height in dark blue.
                    if (tag == "oper")
                    {
                        e.Graphics.DrawLine(seperatorPenOper,
                            e.Item.ContentRectangle.Left + 1,
                            e.Item.ContentRectangle.Top + 1,
                            e.Item.ContentRectangle.Left + 1,
                            e.Item.ContentRectangle.Bottom - 1

                            );
                        return;
                    }
                    else if (tag == "cfg")
                    {
                        e.Graphics.DrawLine(seperatorPenCfg,
                            e.Item.ContentRectangle.Left,
                            e.Item.ContentRectangle.Top,
                            e.Item.ContentRectangle.Left,
                            e.Item.ContentRectangle.Bottom
                            );
                        return;
                    }
                }
            }

            // Horizontal separators, and vertical ones with no tag or any other tag, use the
            // default drawing.
            base.OnRenderSeparator(e);
        }

        // 去除button的点击从效果
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton btn = e.Item as ToolStripButton;
            // Non-button items and unchecked buttons keep the default hover and pressed
            // backgrounds.
            if (btn == null || !btn.Checked)
            {
                base.OnRenderButtonBackground(e);
                return;
            }

            string tag = e.ToolStrip.Tag as string;
            if (!string.IsNullOrEmpty(tag))
            {
                if (tag == "oper")
                {
                    DrawCheckedOperButtonBkg(e.Graphics, btn);
                    return;
                }
                else if (tag == "cfg")
                {
                    // On a "cfg" strip, a checked button returns without drawing, so its checked
                    // state shows no highlight.
                    return;
                }
            }

            // Checked buttons on strips with no tag or any other tag use the default checked
            // background.
            base.OnRenderButtonBackground(e);
        }

        void DrawCheckedOperButtonBkg(Graphics graphics, ToolStripButton btn)
        {
            // The image is stretched over the button's width and height from the item's origin,
            // and the using block disposes it after each draw.
            using (Image bkg = Resources.record_recctrlv_operbtn_bkg)
            {
                graphics.DrawImage(bkg, 0, 0, btn.Width, btn.Height);
            }
        }

        private class RecCtrlEditToolStripColors : ProfessionalColorTable
        {
            /// <summary>
            /// All hover colours, including the border, are 142,213,247, so a hovered button is a
            /// solid block with an edge of the same colour.
            /// </summary>
            public override System.Drawing.Color ButtonSelectedBorder
            {
                // 获得焦点的按钮边框颜色
                get
                {
                    return Color.FromArgb(142, 213, 247);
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
        }
    }
}
