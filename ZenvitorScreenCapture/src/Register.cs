/*
 * Holds an empty class whose only member is a parameterless constructor that does nothing.
 */
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.Utils.Controls;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
	/// <summary>
	/// Register 注册验证类
	/// </summary>
	class Register
	{
		public Register()
		{
		}
	}
}
