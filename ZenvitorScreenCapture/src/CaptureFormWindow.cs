/*
 * Shows a full-screen form for picking a window. On each mouse move it finds the first listed
 * window containing the cursor, then descends to the child window under that point. A highlight
 * then animates toward that window's bounds, converted into form coordinates. Painting draws the
 * masked screenshot, the highlight clipped to the paint area, and a label with the handle and
 * bounds. A mouse-up with a rectangle set hands that rectangle to the surface; the left button
 * closes with OK and the right button with Cancel.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
	public class CaptureFormWindow : CaptureForm
	{
		#region Fields
		private static readonly Brush infoForeBrush = Brushes.White;
		private static readonly Brush infoBackBrush = new SolidBrush(Color.FromArgb(168, 51, 51, 51));
		/// <summary>
		/// Animates from the previous capture rectangle to the new one. OnPaint draws its Current
		/// frame.
		/// </summary>
		private RectangleAnimator windowAnimator;

		private CaptureRectangle captureRectangle = new CaptureRectangle();

		/// <summary>
		/// Starts as the whole client area, so before a window is hovered the highlight covers the
		/// form.
		/// </summary>
		private Rectangle capWindowRect = Rectangle.Empty;
		private WindowDetails selectedCaptureWindow;
		/// <summary>
		/// Enumerated under a lock on the list itself, so code that modifies it must take the same
		/// lock.
		/// </summary>
		private List<WindowDetails> winDetails;

		private ILog log = LogManager.GetLogger(typeof(CaptureFormWindow));

		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// Get the captured window rectangle
		/// </summary>
		public Rectangle ResultRect
		{
			get
			{
				return capWindowRect;
			}
		}

		public WindowDetails ResultWindow
		{
			get
			{
				return selectedCaptureWindow;
			}
		}

		#region Constructors
		public CaptureFormWindow(CaptureSurface surf, List<WindowDetails> winDetails) : base(surf)
		{
			InitializeComponent();

			this.Bounds = ScreenProcessor.GetAllScreenBounds();
			this.winDetails = winDetails;

			InitializeWindowAnimator();

			captureRectangle.SourceImage = orginalImage;
		}
		#endregion

		#region Overrides
		private void InitializeWindowAnimator()
		{
			capWindowRect = this.ClientRectangle;
			// Start and end are equal, so nothing moves until UpdateCaptureRects sets a
			// destination.
			this.windowAnimator = new RectangleAnimator(capWindowRect, capWindowRect, 1, EasingType.Sine, EasingMode.EaseOut);
		}

		/// <summary>
		/// Invalidates the old and the next frame, each inflated by INVALIDATE_SAFETY_SIZE so the
		/// border edges repaint. The whole form is invalidated once when the last frame is reached.
		/// </summary>
		protected override void Animate()
		{
			base.Animate();
			if (windowAnimator != null && windowAnimator.HasNext)
			{
				Rectangle currentWindowRect = windowAnimator.Current;
				// Safety for artifacts
				currentWindowRect.Inflate(INVALIDATE_SAFETY_SIZE, INVALIDATE_SAFETY_SIZE);
				this.Invalidate(currentWindowRect);

				currentWindowRect = windowAnimator.Next();

				// Safety for artifacts
				currentWindowRect.Inflate(INVALIDATE_SAFETY_SIZE, INVALIDATE_SAFETY_SIZE);
				this.Invalidate(currentWindowRect);

				if (!windowAnimator.HasNext)
				{
					this.Invalidate();
				}
			}
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Cursor = Cursors.Hand;
			ShowCursor(true);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			mouseCurPos = e.Location;

			UpdateCaptureRects();

			this.Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (capWindowRect != Rectangle.Empty)
			{
				// The image is set before the button is checked, so a middle-button release also
				// sets it but leaves the form open.
				this.Surf.SetImage(capWindowRect);

				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					this.DialogResult = DialogResult.OK;
					return;
				}

				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					this.DialogResult = DialogResult.Cancel;
					return;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics graphics = e.Graphics;
			Rectangle clipRect = e.ClipRectangle;

			var originalImage = this.Surf.OriginalImage;
			if (originalImage != null)
			{
				graphics.DrawImage(originalImage, clipRect, clipRect, GraphicsUnit.Pixel);
				graphics.FillRectangle(maskBrush, this.ClientRectangle);
			}

			Rectangle currentCaptureRect = this.windowAnimator.Current;
			if (currentCaptureRect.Width > 0 && currentCaptureRect.Height > 0)
			{
				Rectangle visibleCaptureRect = currentCaptureRect;
				// The intersection keeps the highlight drawing within the area being repainted.
				visibleCaptureRect.Intersect(clipRect);
				captureRectangle.Draw(graphics, visibleCaptureRect);
			}

			if (this.selectedCaptureWindow != null)
			{
				// The label uses the animated rectangle, so its bounds text changes during the
				// animation.
				DrawWindowInfoText(graphics, (int)this.selectedCaptureWindow.Handle, currentCaptureRect);
			}
		}

		/// <summary>
		/// Formats the handle in hex. The label goes at the window's top-left, clamped so it starts
		/// no further left or up than the screen bounds; a window at X -8 with bounds Left 0 gives
		/// tX 0. Half a line height of padding is added to the width.
		/// </summary>
		private void DrawWindowInfoText(Graphics graphics, int windowHandle, Rectangle windowRect)
		{
			string wText = string.Format("Handle: {0:X}\nBounds: {1}, {2} {3}x{4}", windowHandle, windowRect.X, windowRect.Y, windowRect.Width, windowRect.Height);

			var allScreenBounds = ScreenProcessor.GetControlInsideScreenBounds(this, false);
			int tX = windowRect.X > allScreenBounds.Left ? windowRect.X : allScreenBounds.X;
			int tY = windowRect.Y > allScreenBounds.Top ? windowRect.Y : allScreenBounds.Top;

			Font drawingFont = Fonts.Font12;
			SizeF sizef = graphics.MeasureString(wText, drawingFont, 10000, StrFormat.VCenteredHNear);

			int dWidth = (int)(sizef.Width + drawingFont.GetHeight() / 2);
			int dHeight = (int)sizef.Height;
			Rectangle rectangle = new Rectangle(tX, tY, dWidth, dHeight);
			graphics.FillRectangle(infoBackBrush, rectangle);
			graphics.DrawString(wText, drawingFont, infoForeBrush, rectangle, StrFormat.VCenteredHNear);
		}
		#endregion

		#region Other functions

		/// <summary>
		/// Uses Cursor.Position in screen coordinates, and the first matching window in list order
		/// wins. The rectangle changes only when a different window is found. With no window under
		/// the cursor, the selection clears and the label disappears, but the last rectangle stays.
		/// A new destination is set on every move.
		/// </summary>
		private void UpdateCaptureRects()
		{
			WindowDetails selectedWindow = selectedCaptureWindow;
			selectedCaptureWindow = null;
			lock (winDetails)
			{
				foreach (WindowDetails window in winDetails)
				{
					if (window.Contains(Cursor.Position))
					{
						selectedCaptureWindow = window.FindChildUnderPoint(Cursor.Position, true);
						break;
					}
				}
			}
			if (selectedCaptureWindow != null && !selectedCaptureWindow.Equals(selectedWindow))
			{
				Rectangle rectangle = selectedCaptureWindow.WindowRectangle;

				capWindowRect = ScreenProcessor.AllScreenToClient(rectangle);
			}

			this.windowAnimator.ChangeDestination(capWindowRect, FramesForMillis(400));
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "CaptureFormWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "CaptureFormWindow";
			this.ResumeLayout(false);
		}
	}
}
