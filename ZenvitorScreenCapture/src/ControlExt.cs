/*
 * Provides Control extension methods that run a callback on the control's UI thread, either
 * waiting for it or posting it, and log errors instead of rethrowing them. A further method tests
 * whether the mouse pointer lies over a control.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Control's thread safe callback
    /// </summary>
    public static class ControlExt
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(ControlExt));

        public static void SafeInvokeCallback(this Control form, Action callback)
        {
            // Exceptions from the callback, whether run inline or through Invoke, are logged
            // and swallowed.
            try
            {
                if (form.InvokeRequired)
                {
                    form.Invoke(callback);
                }
                else
                {
                    callback();
                }
            }
            catch (Exception ex)
            {
                log.Error("SafeInvokeCallback failed", ex);
            }
        }

        public static void SafeBeginInvokeCallback(this Control form, Action callback)
        {
            // When posted with BeginInvoke the callback runs later, so only exceptions from
            // BeginInvoke itself or from an inline call reach this catch.
            try
            {
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(callback);
                }
                else
                {
                    callback();
                }
            }
            catch (Exception ex)
            {
                log.Error("SafeBeginInvokeCallback failed", ex);
            }
        }

        public static bool MouseInMe(this Control ctrl)
        {
            // Builds the control's screen rectangle from its top-left corner and Size, then tests
            // Control.MousePosition, which is in screen coordinates.
            return new System.Drawing.Rectangle(ctrl.PointToScreen(new System.Drawing.Point(0, 0)), ctrl.Size).Contains(System.Windows.Forms.Control.MousePosition);
        }
    }
}
