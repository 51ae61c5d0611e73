/*
 * Provides a borderless, semi-transparent, top-most form wrapping an auto-sizing rich text box for
 * typing annotation text. Whenever the box resizes, the form grows or shrinks to the box plus
 * TextPadding on every side. A border is painted in the text color, and PointInMovingArea
 * identifies the padding frame. The box's maximum size is recomputed on each move and each
 * ParentEditRegion change so the box ends inside that region.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 录像模式下的文本输入窗口
    /// </summary>
    public class RecTextInputForm : BaseForm
    {
        #region ctor

        public RecTextInputForm()
        {
            InitializeComponent();

            TopMost = true;

            this.txtBoxBorderPen.DashStyle = DashStyle.DashDot;
            this.DisableUserClose = true;

            // Each move changes the room left before the region edges, so the box's maximum size
            // is recomputed.
            this.LocationChanged += new EventHandler(OnLocationChanged);
        }
        #endregion // ctor
    
        #region public

        /// <summary>
        /// A DPI-scaled 6 pixels measured along X, applied to all four sides of the box.
        /// </summary>
        public int TextPadding
        {
            get { return this.txtPadding; }
        }
        public string InputedText
        {
            get { return this.txtBox.Text; }
        }
        public StringFormat StrFormat
        {
            get { return this.txtBox.StrFormat; }
        }
        /// <summary>
        /// Invalidates so OnPaint redraws the border in the new color.
        /// </summary>
        public Color EditTextColor
        {
            get { return this.txtBox.ForeColor; }
            set
            {
                if(value != this.txtBox.ForeColor)
                {
                    this.txtBox.ForeColor = value;
                    this.Invalidate();
                }
            }
        }
        public Font EditTextFont
        {
            get { return this.txtBox.Font; }
            set { this.txtBox.Font = value; }
        }


        private Rectangle parentEditRegion = ScreenProcessor.GetAllScreenBounds();
        public Rectangle ParentEditRegion
        {
            get { return parentEditRegion; }
            set
            {
                if (parentEditRegion != value)
                {
                    parentEditRegion = value;
                    OnParentEditRegionChanged();
                }
            }
        }

        private Pen txtBoxBorderPen = new Pen(Color.Red);
        private readonly int txtPadding = DpiProcessor.GetScaledValue(6, ScaleXY.X);

        /// <summary>
        /// Location is the form's screen position, while the box rectangle is in client
        /// coordinates, so the point is shifted before the second test. For example, with the form
        /// at (200,100), box at (6,6) sized 274x48, screen point (203,103) maps to client (3,3) and
        /// returns true, while (250,130) maps to (50,30) inside the box and returns false.
        /// </summary>
        public bool PointInMovingArea(Point ptInScreen)
        {
            Rectangle originWindowRect = new Rectangle(this.Location, this.Size);
            Rectangle originTxtRect = new Rectangle(this.txtBox.Location, this.txtBox.Size);

            return originWindowRect.Contains(ptInScreen) && !originTxtRect.Contains(ptInScreen.X - originWindowRect.X, ptInScreen.Y - originWindowRect.Y);
        }
        #endregion // public

        #region private

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handler is attached before the box is reset to MinSize so that resize reaches
            // UpdateSizeWithTextbox. The explicit call that follows covers the case where the size
            // was already MinSize and no event fires.
            this.txtBox.SizeChanged += new EventHandler(OnTxtboxSizeChanged);
            this.txtBox.Size = this.txtBox.MinSize;
            this.UpdateSizeWithTextbox();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Drawn one pixel outside the box on every side. DrawRectangle covers width+1 pixels,
            // so this frame surrounds the box exactly.
            Rectangle rect = new Rectangle(this.txtBox.Left - 1, this.txtBox.Top - 1, this.txtBox.Width + 1, this.txtBox.Height + 1);
            this.txtBoxBorderPen.Color = this.txtBox.ForeColor;
            e.Graphics.DrawRectangle(this.txtBoxBorderPen, rect);
        }
        #endregion // private
   
        #region event handler

        private void OnTxtboxSizeChanged(object sender, EventArgs e)
        {
            this.UpdateSizeWithTextbox();
        }
        #endregion // event handler
   
        #region utils

        private void UpdateSizeWithTextbox()
        {
            this.SuspendLayout();

            // For example, a 274x48 box with padding 6 gives a 286x60 form.
            this.Width = this.txtBox.Width + this.txtPadding * 2;
            this.Height = this.txtBox.Height + this.txtPadding * 2;

            Rectangle invalidateRect = new Rectangle(this.txtBox.Location, this.txtBox.Size);
            // Inflated so the border drawn one pixel outside the box is repainted too.
            invalidateRect.Inflate(new Size(3, 3));
            this.Invalidate(invalidateRect);

            this.ResumeLayout();
        }
        private void UpdateTextboxMaxSize()
        {
            // The space from the form's top-left corner to the region's right and bottom edges,
            // minus padding on both sides. For example, region right 1920, form Left 1500 and
            // padding 6 give a width of 408.
            txtBox.MaxSize = new Size(ParentEditRegion.Right - txtPadding * 2 - this.Left, ParentEditRegion.Bottom - txtPadding * 2 - this.Top);
        }
        private void OnLocationChanged(object sender, EventArgs e)
        {
            UpdateTextboxMaxSize();
        }
        private void OnParentEditRegionChanged()
        {
            UpdateTextboxMaxSize();
        }
        #endregion //utils

        #region windows generated stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (txtBoxBorderPen != null))
            {
                txtBoxBorderPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBox = new AutoSizeTextBox();
            this.SuspendLayout();
            // 
            // txtBox
            // 
            this.txtBox.AcceptsTab = true;
            this.txtBox.BackColor = System.Drawing.Color.White;
            this.txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBox.Location = new System.Drawing.Point(6, 6);
            this.txtBox.MaxSize = new System.Drawing.Size(1920, 1080);
            this.txtBox.MinSize = new System.Drawing.Size(112, 28);
            this.txtBox.Name = "txtBox";
            this.txtBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtBox.Size = new System.Drawing.Size(274, 48);
            this.txtBox.TabIndex = 0;
            this.txtBox.Text = "";
            // 
            // RecTextInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 60);
            this.Controls.Add(this.txtBox);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecTextInputForm";
            this.Opacity = 0.66;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RecTextInputForm";
            this.ResumeLayout(false);

        }

        #endregion // Windows Form Designer generated code
        private IContainer components;
        private AutoSizeTextBox txtBox;
        #endregion // windows stuff
    }
}
