/*
 * Lets the user pick a color from a frozen full-screen capture. ShowForm captures the whole screen
 * into a CaptureSurface, builds the form over it and shows it modally. Each mouse move maps the
 * cursor into the capture's coordinates and reads the pixel under it into pickedColor. The form
 * then repaints the capture, the cross line, the pipette icon and a zoomer labelled with that
 * color as formatted text. A left click ends the dialog with OK and a right click with Cancel, and
 * the ref overload copies PickedColor out only on OK.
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
    /// 取色器窗体
	/// </summary>
	public class ColorPickerForm : CaptureForm
	{
        #region static members

        /// <summary>
        /// Set only while ShowForm is inside ShowDialog and reset in its finally block, so it marks
        /// whether a picker is currently showing.
        /// </summary>
        private static ColorPickerForm instance = null;

        public static void ShowForm()
        {
            // A call while a picker is already showing brings that picker to the front and opens
            // nothing new.
            if (instance != null)
            {
                instance.BringToFront();

                return;
            }

            // The finally block clears instance even if the capture or ShowDialog throws, so a
            // later call can open a new picker.
            try
            {
                //截取整个屏幕
                using (CaptureSurface surf = CaptureHandler.CaptureFullScreen(GloableConfig.CaptureIncludeCursor))
                {
                    //创建取色器窗体
                    instance = new ColorPickerForm(surf);

                    //show
                    instance.ShowDialog();
                }
            }
            finally
            {
                instance = null;
            }
        }

        /// <summary>
        /// Same flow as ShowForm(), but color is written and true returned only when the dialog
        /// closes with OK. On Cancel, or when a picker is already open, color is left untouched and
        /// false is returned.
        /// </summary>
        public static bool ShowForm(ref System.Drawing.Color color)
        {
            if (instance != null)
            {
                instance.BringToFront();

                return false;
            }

            try
            {
                using (CaptureSurface surf = CaptureHandler.CaptureFullScreen(GloableConfig.CaptureIncludeCursor))
                {
                    //创建取色器窗体
                    instance = new ColorPickerForm(surf);

                    //show
                    if (instance.ShowDialog() == DialogResult.OK)
                    {
                        // Read inside the using block, before surf is disposed. The value is the
                        // last color set by UpdateCurColor, or Color.Empty if the mouse never
                        // produced a new position.
                        color = instance.PickedColor;

                        return true;
                    }
                }
            }
            finally
            {
                instance = null;
            }

            return false;
        }

        #endregion
        
        /// <summary>
        /// 取色器的颜色结果
        /// </summary>
        public System.Drawing.Color PickedColor
        {
            private set { pickedColor = value; }
            get { return pickedColor; }
        }

        /// <summary>
        /// 当前选取的颜色
        /// </summary>
        private System.Drawing.Color pickedColor = System.Drawing.Color.Empty;

        #region components

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// 取色图标
        /// </summary>
        private Image pipette = Resources.color_picker_board;

		/// <summary>
		/// Private, so instances come only through ShowForm. Bounds cover the whole screen and
		/// TopMost is set so the capture sits above other windows while picking.
		/// </summary>
		private ColorPickerForm(CaptureSurface surf) : base(surf)
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Set bounds to whole screen
			SetBoundsToWholeScreen();

			TopMost = true;

			//Initialize zoomer
			InitializeZoomer();

            //多语种智能化
            Text = Lang.AdvancedCaptureColorPicker;
		}

		#region overrides

        /// <summary>
        /// The position comes from GetCursorLocation mapped relative to the screen bounds, not from
        /// e.Location. A move that lands on the same point returns early, which skips both the
        /// pixel lookup and the repaint.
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

            // The color must be updated before Invalidate so that OnPaint's zoomer label shows the
            // pixel under the new position.
            UpdateCurColor();
            VerifyZoomAnimation(cursorPos, Rectangle.Empty, true);

            this.Invalidate();
		}

        /// <summary>
        /// Setting DialogResult ends ShowDialog. Buttons other than left and right leave the dialog
        /// open.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.OK;
            }
            else if (e.Button == MouseButtons.Right)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			
			//使用截图作为背景
			if (surf != null && surf.Image != null)
			{
				// The capture is stretched to ClientRectangle, so the drawn pixels line up with
				// those GetPixel reads only when the client area matches the capture size.
				e.Graphics.DrawImage(surf.Image, ClientRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//绘制十字线
            if (crossLine != null)
            {
                crossLine.Draw(e.Graphics, cursorPos);
            }

            //绘制取色图标
            if (pipette != null)
            {
                // Draws the icon with its bottom-left corner on the cursor. For a 24-pixel-high
                // icon at Y=100 the top is 100-24+1=77, so it covers rows 77 to 100.
                e.Graphics.DrawImage(pipette, new Rectangle(cursorPos.X,
                                                            cursorPos.Y - pipette.Height + 1,
                                                            pipette.Width,
                                                            pipette.Height));
            }

			//绘制放大镜
			if (zoomer != null && zoomAnimator != null)
			{
                // The label text is pickedColor formatted in ColorValueProcessor.PreferredFormat.
                zoomer.Draw(e.Graphics,
                            cursorPos,
                            zoomAnimator.Current,
                            ColorValueProcessor.ColorToFormattedText(ColorValueProcessor.PreferredFormat, pickedColor, true));
			}
        }

        #endregion

        #region private methods

        /// <summary>
        /// 更新当前的颜色值
        /// </summary>
        private void UpdateCurColor()
        {
            // GetPixel throws when cursorPos lies outside the bitmap; the empty catch then keeps
            // the previous pickedColor. If surf.Image is not a Bitmap, the color is not updated at
            // all.
            try {
                Bitmap bitmap = surf.Image as Bitmap;
                if (bitmap != null)
                {
                    pickedColor = bitmap.GetPixel(cursorPos.X, cursorPos.Y);
                }
            } catch { }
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

                // pipette is nulled after disposal so OnPaint's null check skips it afterwards.
                if (pipette != null)
                {
                    pipette.Dispose();
                    pipette = null;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerForm));
			this.SuspendLayout();
			// 
			// ColorPickerForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
			this.Name = "ColorPickerForm";
			this.Text = "";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
