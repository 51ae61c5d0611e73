/*
 * Draws the recording countdown as one image in a layered window: each UpdateCountdown call
 * renders a fresh bitmap the size of the form and hands it to UpdateLayeredWindow. The frame is a
 * background picture chosen by the current number, scaled to fit the form and centered. Over it
 * are written the number (or GO! at zero and below), the Windows user name and today's short date.
 * Text areas are given in the unscaled picture's pixel coordinates and scaled along with the
 * picture, so they stay aligned at any form size.
 */
using Zenvitor.ScreenCapture.BaseForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Forms
{
	public class RecCountdownForm : LayeredForm
	{
		/// <summary>
		/// The number the next render shows; only UpdateCountdown sets it, and 0 or below renders
		/// as GO!.
		/// </summary>
		private int cdNumber;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// NoWrap keeps the number on one line; the constructor centers it both ways.
		/// </summary>
		private StringFormat countDownStrFormat = new StringFormat(StringFormatFlags.NoWrap);
		/// <summary>
		/// Used for the user name and date lines, which are left-aligned and vertically centered.
		/// </summary>
		private StringFormat dateDirectorStrFormat = new StringFormat(StringFormatFlags.NoWrap);

		private Brush countDownBkgBrush = new SolidBrush(Color.FromArgb(0, 91, 161));
		
		public RecCountdownForm()
		{
			InitializeComponent();

			this.DisableUserClose = true;
			this.TopMost = true;

			this.countDownStrFormat.Alignment = StringAlignment.Center;
			this.countDownStrFormat.LineAlignment = StringAlignment.Center;

			this.dateDirectorStrFormat.Alignment = StringAlignment.Near;
			this.dateDirectorStrFormat.LineAlignment = StringAlignment.Center;
		}

		/// <summary>
		/// Must be called after Size is set, because the bitmap takes the form's current Width and
		/// Height; RecBackgroundForm sets Size before Show and before the first update.
		/// </summary>
		public void UpdateCountdown(int cdNum)
		{
			this.cdNumber = cdNum;

			// A new bitmap is built on every call, so each frame starts blank and no earlier
			// number shows through.
			using (Bitmap bitmap = new Bitmap(this.Width, this.Height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					this.DrawCountingDownWithCut(graphics, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				}

				this.UpdateLayeredWindow(bitmap);
			}
		}

		#region Painting

		/// <summary>
		/// Use number to draw countdowner
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="contentRect"></param>
		private void DrawCountingDownWithNum(Graphics graphics, Rectangle contentRect)
		{
			if (contentRect.Height < 10)
			{
				return;
			}

			var diam = contentRect.Height / 2;
			int width = diam;
			Rectangle cdBackgroundRect = new Rectangle(contentRect.Left + contentRect.Width / 2 - width / 2, contentRect.Top + contentRect.Height / 2 - diam / 2, width, diam);

			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.FillEllipse(this.countDownBkgBrush, cdBackgroundRect);

			using (Pen pen = new Pen(this.countDownBkgBrush))
			{
				graphics.DrawEllipse(pen, cdBackgroundRect);
			}

			var textContentRect = cdBackgroundRect;
			textContentRect.Inflate(-1 * textContentRect.Width / 8, -1 * textContentRect.Height / 8);

			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

			if (this.cdNumber > 0)
			{
				using (Font font = new Font(SystemFonts.CaptionFont.FontFamily, textContentRect.Height, FontStyle.Regular, GraphicsUnit.Pixel))
				{
					graphics.DrawString(this.cdNumber.ToString(), font, Brushes.White, textContentRect, this.countDownStrFormat);
				}
			}
			else
			{
				using (Font font = new Font(SystemFonts.CaptionFont.FontFamily, textContentRect.Height / 2.2f, FontStyle.Regular, GraphicsUnit.Pixel))
				{
					graphics.DrawString("Go!", font, Brushes.White, textContentRect, this.countDownStrFormat);
				}
			}
		}

		/// <summary>
		/// Use picture to draw countdowner
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="contentRect"></param>
		private void DrawCountingDownWithCut(Graphics graphics, Rectangle contentRect)
		{
			// Below 10 px in either dimension nothing is drawn and the frame stays blank.
			if (contentRect.Width < 10 || contentRect.Height < 10)
			{
				return;
			}

			var backgroundImg = this.GetCdBackgroundImage();
			if (backgroundImg == null)
			{
				return;
			}

			var actualImgRect = this.GetCdBackgroundRect(contentRect, backgroundImg.Size);
			
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawImage(backgroundImg, actualImgRect);

			// The font's pixel height equals the text rectangle's height, so the text size follows
			// the picture's scale.
			Rectangle cdNumTextRect = this.GetCdTextRect(actualImgRect, backgroundImg.Size);
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			using (Font font = new Font("Helvetica", cdNumTextRect.Height, FontStyle.Bold, GraphicsUnit.Pixel))
			{
				// Any number at or below 0 shows GO!, which matches the picture chosen for 0.
				var cdStr = (this.cdNumber > 0) ? this.cdNumber.ToString() : "GO!";
				graphics.DrawString(cdStr, font, Brushes.White, cdNumTextRect, this.countDownStrFormat);
			}

			Rectangle directorRect = this.GetDirectorTextRect(actualImgRect, backgroundImg.Size);
			using (Font font = new Font("Helvetica", directorRect.Height, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				graphics.DrawString(this.GetDirectorStr(), font, Brushes.White, directorRect, this.dateDirectorStrFormat);
			}

			Rectangle dateRect = this.GetDateTextRect(actualImgRect, backgroundImg.Size);
			using (Font font = new Font("Helvetica", dateRect.Height, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				graphics.DrawString(this.GetDateStr(), font, Brushes.White, dateRect, this.dateDirectorStrFormat);
			}

			// Each access to a generated Properties.Resources image creates a new Image, so this
			// one is disposed after drawing.
			backgroundImg.Dispose();
		}

		/// <summary>
		/// Return the right background image
		/// </summary>
		/// <returns></returns>
		private Image GetCdBackgroundImage()
		{
			Image orginalImg = null;
						
			// 2 and 1 have their own pictures, 0 and below share the zero picture, and every other
			// value, including 3 or more, uses the 3 picture.
			if (this.cdNumber == 2)
			{
				orginalImg = Properties.Resources.record_countdown_2;
			}
			else if (this.cdNumber == 1)
			{
				orginalImg = Properties.Resources.record_countdown_1;
			}
			else if (this.cdNumber <= 0)
			{
				orginalImg = Properties.Resources.record_countdown_0;
			}
			else
			{
				orginalImg = Properties.Resources.record_countdown_3;
			}

			return orginalImg;
		}

		/// <summary>
		/// Calculate actual countdown background image
		/// </summary>
		/// <param name="contentRect"></param>
		/// <param name="orginalImgSize"></param>
		/// <returns></returns>
		private Rectangle GetCdBackgroundRect(Rectangle contentRect, Size orginalImgSize)
		{
			int width = orginalImgSize.Width;
			int height = orginalImgSize.Height;

			// The shorter side limits the fit: the picture takes at most 4/5 of that side, never
			// grows past its own size, and keeps its aspect ratio.
			if (contentRect.Width > contentRect.Height)
			{
				height = Math.Min(contentRect.Height * 4 / 5, orginalImgSize.Height);
				// For a 500 x 400 picture in a 1000 x 500 area, height = min(400, 400) = 400 and
				// width = 400 * 500 / 400 = 500.
				width = height * orginalImgSize.Width / orginalImgSize.Height;
			}
			else
			{
				width = Math.Min(contentRect.Width * 4 / 5, orginalImgSize.Width);
				height = width * orginalImgSize.Height / orginalImgSize.Width;
			}

			// Centered in the area; in the example above, the picture sits at (250, 50).
			var actualImgRect = new Rectangle(contentRect.Left + contentRect.Width / 2 - width / 2, contentRect.Top + contentRect.Height / 2 - height / 2, width, height);
			return actualImgRect;
		}

		/// <summary>
		/// Calculate countdown image show area
		/// </summary>
		/// <param name="actualImgRect"></param>
		/// <param name="orginalImgSize"></param>
		/// <returns></returns>
		private Rectangle GetCdTextRect(Rectangle actualImgRect, Size orginalImgSize)
		{
			// 166, 300 and 100 are pixels of the unscaled picture; multiplying before dividing
			// keeps integer scaling from truncating to 0, and at half size they become 83, 150 and
			// 50.
			int top = actualImgRect.Top + 166 * actualImgRect.Height / orginalImgSize.Height;
			int width = 300 * actualImgRect.Width / orginalImgSize.Width;
			int height = 100 * actualImgRect.Height / orginalImgSize.Height;

			// Centered horizontally on the picture; only the top comes from the offset.
			return new Rectangle(actualImgRect.Left + actualImgRect.Width / 2 - width / 2, top, width, height);
		}

		private Rectangle GetDirectorTextRect(Rectangle actualImgRect, Size orginalImgSize)
		{
			// The name line starts 110 picture pixels from the left and 266 down, and measures 306
			// by 28, scaled the same way as in GetCdTextRect.
			int left = actualImgRect.Left + 110 * actualImgRect.Width / orginalImgSize.Width;
			int top = actualImgRect.Top + 266 * actualImgRect.Height / orginalImgSize.Height;
			int width = 306 * actualImgRect.Width / orginalImgSize.Width;
			int height = 28 * actualImgRect.Height / orginalImgSize.Height;

			return new Rectangle(left, top, width, height);
		}

		private Rectangle GetDateTextRect(Rectangle actualImgRect, Size orginalImgSize)
		{
			// Same column and size as the name line, 36 picture pixels lower.
			int left = actualImgRect.Left + 110 * actualImgRect.Width / orginalImgSize.Width;
			int top = actualImgRect.Top + 302 * actualImgRect.Height / orginalImgSize.Height;
			int width = 306 * actualImgRect.Width / orginalImgSize.Width;
			int height = 28 * actualImgRect.Height / orginalImgSize.Height;

			return new Rectangle(left, top, width, height);
		}

		private string GetDirectorStr()
		{
			try
			{
				// An exception while reading the user name leaves the name line empty instead of
				// failing the render.
				return Environment.UserName;
			}
			catch
			{ }

			return "";
		}

		private string GetDateStr()
		{
			// Short date in the current culture, read again on every render.
			return DateTime.Now.ToShortDateString();
		}
		#endregion Painting

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.SuspendLayout();
			// 
			// RecCountdownForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "RecCountdownForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "RecCountdownForm";
			this.ResumeLayout(false);

		}

		#endregion

	}
}
