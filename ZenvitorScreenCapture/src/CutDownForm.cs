/*
 * Shows a small topmost countdown window at the bottom-right of the screen that counts a delay
 * down, draws the remaining whole seconds large and closes itself at zero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCapture
{
	public partial class CutDownForm : Form
	{
		Font bigNumberFont = new Font("Arial", 96);
		Brush bigNumberBrush = new SolidBrush(Color.FromArgb(120, Color.Green));
		StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

		// ms
		private int delayMilliseconds;

		public bool FormAutoClosed { get; set; }

		public CutDownForm()
		{
			FormAutoClosed = false;
			InitializeComponent();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
			Disposed += (s, e) =>
			{
				bigNumberFont.Dispose();
				bigNumberBrush.Dispose();
				strFormat.Dispose();
			};
		}

		public CutDownForm(int delayMilliseconds)
			: this()
		{
			// Rounded down to 100 ms steps so the per-tick decrement hits zero exactly: 2550
			// becomes 2500, which displays as 2.
			this.delayMilliseconds = delayMilliseconds / 100 * 100;
			Top = Screen.FromHandle(this.Handle).WorkingArea.Bottom - Height;
			AdjustWidth((delayMilliseconds / 1000).ToString());
		}

		/// <summary>
		/// With the timer interval at the WinForms default of 100 ms, each tick removes 100; the
		/// display changes only on whole seconds, and at zero or below the form hides, stops, sets
		/// FormAutoClosed and closes.
		/// </summary>
		private void delayCutdownTimer_Tick(object sender, EventArgs e)
		{
			delayMilliseconds -= 100;
			if (delayMilliseconds % 1000 == 0)
			{
				ShowCutdownInfo(delayMilliseconds / 1000);
			}

			if (delayMilliseconds <= 0)
			{
				Hide();
				delayCutdownTimer.Stop();
				FormAutoClosed = true;
				Close();
			}
		}

		private void CutDownForm_Shown(object sender, EventArgs e)
		{
			if (delayMilliseconds > 0)
			{
				ShowCutdownInfo(delayMilliseconds / 1000);
				delayCutdownTimer.Start();
			}
			else
			{
				Close();
			}
		}

		private void ShowCutdownInfo(int secondLeft)
		{
			AdjustWidth(secondLeft.ToString());
			Text = LangEx.Get("AdvancedCaptureCutDownTip").Replace("[#Number#]", secondLeft.ToString());
			Invalidate();
		}

		/// <summary>
		/// A right-click closes early and leaves FormAutoClosed false.
		/// </summary>
		private void CutDownForm_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Close();
			}
		}

		private void CutDownForm_Paint(object sender, PaintEventArgs e)
		{
			int showNumber = delayMilliseconds / 1000;
			e.Graphics.DrawString(showNumber.ToString(), bigNumberFont, bigNumberBrush, ClientRectangle, strFormat);
		}

		/// <summary>
		/// One and two digits get 200 pixels, longer strings 100 per digit, and the form stays
		/// flush with the working area's right edge.
		/// </summary>
		private void AdjustWidth(string numberShown)
		{
			int len = numberShown.Length;
			Width = len < 2 ? 200 : 100 * len;
			Left = Screen.FromHandle(this.Handle).WorkingArea.Right - Width;
		}
	}
}
