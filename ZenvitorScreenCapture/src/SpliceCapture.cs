/*
 * Capturing opens the shared splice window with the current caller and returns null at once. A
 * repeated capture just opens it again.
 */
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture {
  class SpliceCapture : AbstractCapture {
    public override CaptureSurface RepeateCapture() {
      return NewCapture();
    }

    protected override CaptureSurface NewCapture() {
      var form = SpliceCaptureForm.Instance;
      form.Caller = Caller;
      form.Show();
      // After the capture brings its windows back, the splice window comes over them.
      form.BeginInvoke(new System.Action(form.BringToFront));
      return null;
    }
  }
}
