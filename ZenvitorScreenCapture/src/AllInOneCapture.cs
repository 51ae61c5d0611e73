/*
 * Takes a full-screen capture, lists the current windows and lets the user pick and edit a region
 * in a modal CaptureFormWithEdit. The surface is returned on OK; otherwise it is disposed and null
 * is returned. NewCapture starts from nothing, while RepeateCapture reopens the editor on the
 * rectangle chosen last time. Both copy the form's editor, pin and rectangle results into
 * inherited fields even when the dialog is cancelled, so resultRect carries over from one call to
 * the next.
 */
namespace Zenvitor.ScreenCapture
{
	using Zenvitor.ScreenCapture.Drawing;
	using System.Windows.Forms;

	public class AllInOneCapture : AbstractCapture
	{
		/// <summary>
		/// Shared by all instances and only ever incremented, so it counts NewCapture calls in this
		/// process.
		/// </summary>
		private static int capturedTimes;

		public override CaptureSurface RepeateCapture()
		{
			CaptureSurface surface = CaptureHandler.CaptureFullScreen(this.args.IncludeCursor);
            if (surface == null)
            {
                log.Error("AllInOneCapture: Failed to capture full screen");
                return null;
            }

			var windows = WindowDetails.GetCurrentWindowDetails(0);
			using (CaptureFormWithEdit form = new CaptureFormWithEdit(surface, windows, false))
			{
				form.EnableEdit = this.args.EnableEdit;
				var rectangle = this.resultRect;
				// Clips the remembered rectangle to the new screen image. For example,
				// (1800,100,400,300) on a 1920x1080 image becomes (1800,100,120,300), and a
				// rectangle with no overlap becomes empty.
				rectangle.Intersect(surface.ImageRectangle);
				form.SetPresetCaptureRect(rectangle);
				form.CurrentCaptureState = CaptureFormEditable.CaptureState.EDITING;
				if (form.ShowDialog() != DialogResult.OK)
				{
					surface.Dispose();
					surface = null;
				}
				this.ResultToEditor = form.ResultOpenInEditor;
				this.ResultPinToScreen = form.ResultPinToScreen;
				this.resultRect = form.ResultRect;
			}
			windows.Clear();
			return surface;
		}

		protected override CaptureSurface NewCapture()
		{
			CaptureSurface surface = CaptureHandler.CaptureFullScreen(this.args.IncludeCursor);
            if (surface == null)
            {
                log.Error("AllInOneCapture: Failed to capture full screen");
                return null;
            }

			var windows = WindowDetails.GetCurrentWindowDetails(0);
			// True only for the first NewCapture in the process (the increment makes it 1), and
			// only while the app has been launched fewer than two times.
			var showTips = ++capturedTimes < 2 && AppConfig.AppLaunchedTimes < 2;
			using (var form = new CaptureFormWithEdit(surface, windows, showTips))
			{
				form.EnableEdit = this.args.EnableEdit;
				if (form.ShowDialog() != DialogResult.OK)
				{
					surface.Dispose();
					surface = null;
				}
				this.ResultToEditor = form.ResultOpenInEditor;
				this.ResultPinToScreen = form.ResultPinToScreen;
				this.resultRect = form.ResultRect;
			}
			windows.Clear();
			return surface;
		}
    }
}
