/*
 * Shows a frozen full-screen capture with a cross line that follows the cursor, for reading screen
 * positions and offsets. ShowForm captures the screen, builds the form over it and shows it
 * modally inside nested using blocks, so both the form and the capture are disposed when it
 * closes. Mouse moves map the cursor into capture coordinates and trigger a repaint. A mouse press
 * fixes a second, start cross line, after which the zoomer label shows the offset from that point
 * instead of absolute coordinates. A right click closes the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Zenvitor.ScreenCapture.Capture;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.Utils;
using Zenvitor.ScreenCapture.Capture.Editor;
using Accessibility;
using System.Security.Policy;
using System.Drawing.Imaging;
using Zenvitor.ScreenCapture.Utils;
using Zenvitor.ScreenCaptureLanguage;

namespace Zenvitor.ScreenCapture.Forms
{
	/// <summary>
	/// 十字线窗体
	/// </summary>
    public class CrossHairForm : CaptureForm
	{
        #region static members

        /// <summary>
        /// 十字线窗体实例
        /// </summary>
        private static CrossHairForm instance = null;

        /// <summary>
        /// 显示十字线
        /// </summary>
        public static void ShowForm()
        {
            // A call while the form is showing only brings it to the front.
            if (instance != null)
            {
                instance.BringToFront();

                return;
            }

            // The finally block runs after the using block has disposed the form, so instance is
            // cleared on every exit, including exceptions.
            try
            {
                //截取整个屏幕
                using (CaptureSurface surf = CaptureHandler.CaptureFullScreen(GloableConfig.CaptureIncludeCursor))
                {
                    //创建十字线窗体
                    using (instance = new CrossHairForm(surf))
                    {
                        //show
                        instance.ShowDialog();
                    }
                }
            }
            finally
            {
                instance = null;
            }
        }

        #endregion

        /// <summary>
        /// 自定义背景，可以截图、选框截图、窗口截图等背景
        /// </summary>
        public Image CustomBackgroundImage
        {
            get;
            set;
        }

        #region Components

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// 开启十字线的位置
        /// </summary>
        private Point startPos = Point.Empty;

        /// <summary>
        /// 开启位置的十字线
        /// </summary>
        private CrossLine startCrossLine = new CrossLine(true);
		/// <summary>
        /// 设置是否已经开启线
		/// </summary>
        private bool startPosSet = false;

		/// <summary>
		/// Besides covering the whole screen and staying topmost, this form also initializes the
		/// cross line drawing, which ColorPickerForm's constructor does not.
		/// </summary>
		private CrossHairForm(CaptureSurface surf) : base(surf)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Set bounds to whole screen
            SetBoundsToWholeScreen();

            TopMost = true;
            
			//Initialize the cross lines drawing
			InitializeCrossLine();

            //Initialize zoomer
            InitializeZoomer();

            //多语种智能化
            Text = Lang.AdvancedCaptureCrossHair;
        }
			
		#region overrides

		/// <summary>
		/// 鼠标按下事件
		/// </summary>
		/// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any button press, including the right press before a closing click, moves the start
            // point to e.Location. Once startPosSet is true it is never cleared.
            base.OnMouseDown(e);
			
            startPos = e.Location;
            startPosSet = true;

			this.Invalidate();
        }

        /// <summary>
        /// Position mapping and the early return for an unchanged point match ColorPickerForm; no
        /// color lookup happens here.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            mouseMovePos = GetCursorLocation();
            mouseMovePos = GetLocationRelativeToScreenBounds(mouseMovePos);

            if (cursorPos.Equals(mouseMovePos))
            {
                return;
            }

            cursorPos = mouseMovePos;
			
			//Get the zoom rect
            VerifyZoomAnimation(cursorPos, Rectangle.Empty, true);

            this.Invalidate();
        }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			// Only the right button closes the form; left presses act solely through OnMouseDown.
			if (e.Button == MouseButtons.Right)
			{
				this.Close();
			}
		}
        
        protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			
			//使用截图作为背景
			if (surf != null && surf.Image != null)
			{
				// The capture is stretched over the client area as the background.
				e.Graphics.DrawImage(surf.Image, ClientRectangle);
			}
        }
		
        /// <summary>
        /// Paint order is start cross line, then live cross line, then zoomer, so the zoomer is
        /// drawn on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//draw the start position
			if (startPosSet)
			{
				startCrossLine.Draw(e.Graphics, startPos);
			}
			
			//draw the cross line
            if (crossLine != null)
            {
                crossLine.Draw(e.Graphics, cursorPos);
            }

			//draw the zoom image
			if (zoomer != null && zoomAnimator != null)
			{
                //如果设置了开始位置，那么绘制时差位置信息
                if (startPosSet)
                {
                    // Shows the offset from the start point. For a start of (100, 50) and a cursor
                    // at (130, 40), the label reads "30, -10".
                    zoomer.Draw(e.Graphics,
                                cursorPos,
                                zoomAnimator.Current,
                                string.Format("{0}, {1}",
                                    cursorPos.X - startPos.X,
                                    cursorPos.Y - startPos.Y));
                }
                else
                {
                    // Before any press, the label shows the cursor's absolute coordinates.
                    zoomer.Draw(e.Graphics,
                                cursorPos,
                                zoomAnimator.Current,
                                string.Format("{0}, {1}",
                                    cursorPos.X,
                                    cursorPos.Y));
                }
			}
        }

        #endregion

        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossHairForm));
			this.SuspendLayout();
			// 
			// CrossHairForm
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CrossHairForm";
            this.Text = "";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
