/*
 * Polls the keyboard in the background so a scrolling capture can be stopped. MonitorEsc(true)
 * starts a task that checks every 250 ms for Escape or Ctrl, sets Interupted and exits.
 * MonitorEsc(false) clears the monitoring flag so the loop ends after its current sleep. Nothing
 * here resets Interupted to false.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenCapture {
  internal static class ScrollCaptorHelper {
    private static ILog log = LogManager.GetLogger(typeof(ScrollCaptorHelper));

    [System.Runtime.InteropServices.DllImport("User32.dll")]
    private static extern short GetKeyState(int nVirtKey);

    static bool monitoring = false;

    public static bool Interupted { get; set; }

    static Task monitorTask;
    static CancellationTokenSource cts;

    public static void MonitorEsc(bool monitor) {
      if (monitor) {
        monitoring = true;
        cts = new CancellationTokenSource();
        monitorTask = Task.Factory.StartNew(TaskProc, cts.Token);
      } else {
        monitoring = false;
        if (monitorTask != null) {
          // The loop never reads the token, so cancelling only keeps a task that has not started
          // yet from running.
          cts.Cancel();
          monitorTask = null;
        }
      }
    }

    static void TaskProc() {
      do {
        // GetKeyState returns a negative value while the key is held down.
        if (GetKeyState((int)Keys.Escape) < 0) {
          Interupted = true;
          break;
        } else if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {
          Interupted = true;
          break;
        }
        Thread.Sleep(250);
      } while (monitoring);
    }
  }
}
