using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.BaseForms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A flat drop-down list inside a rounded border. The list itself is a CustomComboBox; Text and
    /// KeyPress pass through to it. With AutoSize the height follows the list's.
    /// </summary>
    public class RoundDropDownList : UserControl
    {
        private const int BorderGap = 3;
        private readonly ComboBox comboBox;

        public ComboBox ComboBox { get { return comboBox; } }

        public Pen NormalBorderPen { get; set; } = new Pen(Color.FromArgb(0xCC, 0xCC, 0xCC));

        public RoundDropDownList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            comboBox = new CustomComboBox();
            comboBox.KeyPress += (s, e) => OnKeyPress(e);
            comboBox.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(comboBox);
            AutoSize = true;
        }

        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Width, comboBox.PreferredHeight + BorderGap * 2);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            comboBox.Font = Font;
            LayoutCombo();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutCombo();
        }

        private void LayoutCombo()
        {
            if (AutoSize && Height != GetPreferredSize(Size.Empty).Height)
            {
                Height = GetPreferredSize(Size.Empty).Height;
            }
            comboBox.SetBounds(BorderGap, (Height - comboBox.Height) / 2, Math.Max(0, Width - BorderGap * 2), comboBox.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RoundTextbox.DrawRoundBorder(e.Graphics, ClientRectangle, NormalBorderPen);
        }
    }

    /// <summary>
    /// A borderless text box inside a rounded border; Text passes through to it.
    /// </summary>
    public class RoundTextbox : UserControl
    {
        private const int BorderGap = 4;
        private static readonly Pen borderPen = new Pen(Color.FromArgb(0xCC, 0xCC, 0xCC));
        private readonly TextBox textBox;

        public RoundTextbox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            textBox = new TextBox { BorderStyle = BorderStyle.None };
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(textBox);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            textBox.Font = Font;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            textBox.SetBounds(BorderGap, (Height - textBox.Height) / 2, Math.Max(0, Width - BorderGap * 2), textBox.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawRoundBorder(e.Graphics, ClientRectangle, borderPen);
        }

        internal static void DrawRoundBorder(Graphics g, Rectangle bounds, Pen pen)
        {
            if (bounds.Width < 8 || bounds.Height < 8 || pen == null)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(bounds, 6, RoundStyle.All, true))
            {
                g.DrawPath(pen, path);
            }
        }
    }
}
