/*
 * Sends a surface to the printer through PrintProcessor and returns true only when Print reports
 * success. An exception thrown by Print is shown to the user in an error box instead of being
 * propagated, and the processor is disposed either way.
 */
using System;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenCapture
{
    class PrintDestionation : IDestionation, IDisposable
    {
        #region IDestionation Members

        public bool Export(ISurface surface)
        {
            using (PrintProcessor p = new PrintProcessor(surface))
            {
                try
                {
                    if (p.Print())
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    MessageBoxForm.Show(LangEx.Get("CommFaildPrintImage") + "\n" + e.Message, LangEx.Get("CommError"), 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Reached both when Print returns false and after the error box.
            return false;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
