/*
 * Draws a borderless overlay that stays out of the taskbar and shows a tip on a translucent white
 * rounded panel. CaptureOrRecord chooses between the capture tip image and text and the recording
 * tip image and text. Positions and sizes pass through DpiProcessor, so the layout follows the
 * display scaling, and the two brushes are created once and shared by all instances. Clicking the
 * form closes it.
 */
namespace Zenvitor.ScreenCapture
{
	using Zenvitor.ScreenCapture.BaseForms;
	using Zenvitor.ScreenCaptureImage;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	public class MaskForm : DirectDrawForm
	{
		private static readonly Brush brush;
		private static readonly Brush textBrush;
		private bool clicked;
		private IContainer components;
		/// <summary>
		/// Tip strings are looked up once for each form, when it is created.
		/// </summary>
		private string captureStart = LangEx.Get("TipsStartCapturing");
		private string recordStart = LangEx.Get("OptionsHotkeyStartRecording");
		private string shiftRecordCapture = LangEx.Get("TipsShiftRecordOrCapture");
        public bool CaptureOrRecord { get; set; }

        public MaskForm()
		{
			this.InitializeComponent();
		}

		protected override void DrawOnBitmapBuffer(Bitmap bitmap)
		{
			base.DrawOnBitmapBuffer(bitmap);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				// The buffer is cleared to transparent first, so nothing from an earlier draw
				// remains outside the panel.
				graphics.Clear(Color.Transparent);
				// The panel is inset 15 pixels from every edge of the form.
				using (Region region = new Region(RoundedRectangle.Create2(15, 15, this.Width - 30, this.Height - 30, 6)))
				{
					graphics.FillRegion(brush, region);
				}
				Font font16 = Fonts.Font16;
				if (CaptureOrRecord)
				{
					Size scaledSize = DpiProcessor.GetScaledSize(215, 159);
					graphics.DrawImage(ResMgr.Table.Tips2, new Rectangle(DpiProcessor.GetScaledPoint(740, 0x1c0), scaledSize));
					graphics.DrawString(captureStart, font16, textBrush, DpiProcessor.GetScaledPoint(0x2a0, 0x1bc));
				}
				else
				{
					Size size2 = DpiProcessor.GetScaledSize(0x84, 0x57);
					graphics.DrawImage(ResMgr.Table.Tips3, new Rectangle(DpiProcessor.GetScaledPoint(0x25, 0x39), size2));
					graphics.DrawString(recordStart, font16, textBrush, DpiProcessor.GetScaledPoint(0xae, 0x88));
				}
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// The form closes on every click; in capture mode the first click also sets clicked.
			if (!CaptureOrRecord || clicked)
			{
				this.Close();
			}
			else
			{
				clicked = true;
				this.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up a fixed-size, borderless form that stays out of the taskbar and is positioned by
		/// code; automatic scaling is off, leaving scaling to the DpiProcessor calls used while
		/// drawing.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(0x11c, 0x105);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "MaskForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			base.ResumeLayout(false);
		}

		static MaskForm()
		{
			// The panel fill is white at alpha 200 of 255, so whatever lies behind shows through
			// slightly; the text brush is an opaque dark gray.
			brush = new SolidBrush(Color.FromArgb(200, 0xff, 0xff, 0xff));
			textBrush = new SolidBrush(Color.FromArgb(0x33, 0x33, 0x33));
		}
	}
}
