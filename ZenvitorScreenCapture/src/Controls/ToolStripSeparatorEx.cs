using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// 扩展 ToolStripSeparator 菜单的自定义控件
    /// </summary>
    public class ToolStripSeparatorEx : System.Windows.Forms.ToolStripSeparator
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ToolStripSeparatorEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 截获重绘事件
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base drawing runs first, then the fill below paints over all of it.
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            // 先擦除菜单项原来的外观 (its own area only: Mono hands every item the whole menu's Graphics, unclipped)
            graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);
            // A 1.8-wide pale line across the middle, inset 20 pixels on each side. For example, a
            // width of 100 draws it from 20 to 80.
            using (Pen pen = new Pen(Color.FromArgb(239, 243, 250), 1.8f))
            {
                graphics.DrawLine(pen, 20, this.Height / 2, this.Width - 20, this.Height / 2);
            }
        }
        /// <summary>
        /// 类似于 C++ 的析构函数
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
