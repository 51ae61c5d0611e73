/*
 * Flat, borderless, auto-sized button with white text, whose isCancel flag switches the background
 * between grey for cancel and blue otherwise.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
	internal class button :  Button
	{
		private bool _isCancel = false;

		public bool isCancel
		{ 
			get
			{
				return _isCancel;
			}
			set
			{
				_isCancel = value;
				if (_isCancel)
					BackColor =System.Drawing.Color.FromArgb(162,162,162);
				else
					BackColor = Color.FromArgb(51,153,255);
			}
		}

		public button()
		{
			ForeColor = Color.White;
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			AutoSize = true;
		}
	}
}
