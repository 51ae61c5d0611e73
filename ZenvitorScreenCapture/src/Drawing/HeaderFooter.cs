/*
 * Holds one text line plus its font, alignment and margin, and raises PropertyChanged whenever a
 * setter actually changes a value. Draw renders the text in black, scaled by a ratio, into a given
 * rectangle. The text is vertically centred and never wrapped.
 */
using Zenvitor.ScreenCaptureImage;
using System.Drawing;
using System.ComponentModel;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class HeaderFooter: INotifyPropertyChanged
	{
		private string text = "";
		private int margin;
		private Font font = Fonts.Font12;
		private StringAlignment strAlign = StringAlignment.Center;
		/// <summary>
		/// One format object per instance; the horizontal alignment is copied into it on each Draw.
		/// </summary>
		private StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap);

		public string Text { 
			get { return text; }
			set
			{
				if (text != value)
				{
					text = value;
					PropertyChanged(this, new PropertyChangedEventArgs("Text"));
				}
			}
		}

		public int Margin
		{
			get { return margin; }
			set
			{
				if (margin != value)
				{
					margin = value;
					PropertyChanged(this, new PropertyChangedEventArgs("Margin"));
				}
			}
		}

		public Font Font
		{
			get { return font; }
			set
			{
				if (font != value)
				{
					font = value;
					PropertyChanged(this, new PropertyChangedEventArgs("Font"));
				}
			}
		}

		public StringAlignment StrAlign
		{
			get { return strAlign; }
			set
			{
				if (strAlign != value)
				{
					strAlign = value;
					PropertyChanged(this, new PropertyChangedEventArgs("StrAlign"));
				}
			}
		}

		/// <summary>
		/// Starts as an empty delegate so the setters can raise it without a null check.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged = delegate { };

		public HeaderFooter()
		{
			strFormat.LineAlignment = StringAlignment.Center;
		}

		public void Draw(Graphics graphics, RectangleF rect, float ratio)
		{
			// Empty or null text draws nothing.
			if (string.IsNullOrEmpty(Text)) return;

			strFormat.Alignment = StrAlign;
			// The font size is multiplied by ratio, so a 12-unit font at ratio 0.5 draws at 6; the
			// temporary font is disposed right after drawing.
			using (Font strFont = new Font(Font.FontFamily, Font.Size * ratio, Font.Unit))
			{
				graphics.DrawString(
					Text,
					strFont,
					Brushes.Black,
					rect,
					strFormat
				);
			}
		}
	}
}
