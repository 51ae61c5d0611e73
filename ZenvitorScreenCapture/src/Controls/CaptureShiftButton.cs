/*
 * Draws a clickable button clipped to the lower-right triangle of its bounds and shows one of two
 * icons depending on a capture/record flag. Resizing rebuilds the triangular Region, so only that
 * area draws and takes mouse input. Mouse enter, leave, down and up set two flags and call
 * Invalidate. OnPaint then reads those flags to pick the background brush, and reads
 * IsCaptureState to pick the icon.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
namespace Zenvitor.ScreenCapture.Controls
{ 
    [System.ComponentModel.DefaultEvent("Click")]
    public class CaptureShiftButton : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The three brushes are built once per instance and reused on every paint: normal is light
        /// blue, hover is dark blue, and pressed is a middle blue.
        /// </summary>
        private readonly System.Drawing.Brush normalBackBrush = new SolidBrush( Color.FromArgb(152, 210, 239) );
        private readonly System.Drawing.Brush hoverBackBrush = new SolidBrush( Color.FromArgb( 28, 101, 211 ) );
        private readonly System.Drawing.Brush downBackBrush = new SolidBrush( Color.FromArgb(73, 132, 220) );

        private bool mouseHover = false;
        private bool mouseDown = false;

        public System.Drawing.Image CaptureImage { get; set; }
        public System.Drawing.Image RecordImage { get; set; }

        private bool isCaptureState = true;
        /// <summary>
        /// The setter repaints only when the value actually changes, so setting the same value
        /// again costs nothing.
        /// </summary>
        public bool IsCaptureState{
            get { return isCaptureState; }
            set { 
                   if (isCaptureState!=value){
                       isCaptureState = value;
                       Invalidate();
                   }
            }
        }

        public CaptureShiftButton()
        {
            InitializeComponent();

            // With UserPaint, all-painting-in-WM_PAINT and double buffering, OnPaint alone draws
            // the control into an off-screen buffer, which avoids flicker when hover changes
            // trigger repaints.
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint
                | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
                | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer,true);

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            using (GraphicsPath path = new GraphicsPath())
            {
                // The vertices (W,0), (W,H) and (0,H) cut the bounds along the diagonal from
                // top-right to bottom-left, keeping the lower-right half. For example, a 72x72
                // control keeps the points where x + y >= 72.
                System.Drawing.PointF[] convexPoints = new System.Drawing.PointF[]{new System.Drawing.PointF(Size.Width, 0), 
                    new System.Drawing.PointF(Size.Width, Size.Height), new System.Drawing.PointF(0, Size.Height)}; 

                path.AddPolygon(convexPoints);

                // A new Region is assigned on every size change so the clip always matches the
                // current width and height.
                Region = new System.Drawing.Region(path);
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseDown = true;
            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseHover = true;
            Invalidate();
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseDown = false;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseHover = false;
            Invalidate();
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
 	        base.OnPaint(e);
            // Pressed beats hover, and hover beats normal. The fill covers the whole client
            // rectangle, but the Region clips it to the triangle.
            e.Graphics.FillRectangle(mouseDown?downBackBrush:(mouseHover?hoverBackBrush:normalBackBrush), ClientRectangle);

            Image image = IsCaptureState ? CaptureImage : RecordImage; 

            if (image != null)
            {
                // The icon size comes from a 28x28 base passed through DpiProcessor.GetScaledSize.
                System.Drawing.Size imageSize = DpiProcessor.GetScaledSize(28, 28);
                // The icon is centred at three quarters of the width and 17/24 of the height,
                // using integer division, which places it inside the triangle. For example, at
                // 72x72 the centre is (54, 51), and 54 + 51 >= 72.
                e.Graphics.DrawImage(image, ClientSize.Width * 3 / 4 - imageSize.Width/2, ClientSize.Height * 17 / 24 - imageSize.Height/2,imageSize.Width, imageSize.Height);
            }
        }

        public void SetToolTip(string text)
        {
            toolTip.SetToolTip(this, text);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 3000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // CaptureShiftButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "CaptureShiftButton";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
