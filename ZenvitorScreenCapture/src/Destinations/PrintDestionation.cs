/*
 * Prints the surface through PrintProcessor and returns true only when Print reports success; an
 * exception from Print is shown to the user in an error box and yields false.
 */
using System;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCaptureLanguage;

namespace Zenvitor.ScreenCapture.Destinations
{
	internal class PrintDestionation : IDestionation
	{
        public bool Export(ISurface surface)
        {
            // The using block disposes the processor on every return path.
            using (PrintProcessor printProcessor = new PrintProcessor(surface))
            {
                try
                {
                    if (printProcessor.Print())
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Msgbox.error(Lang.commFaildPrintImage + "\n" + ex.Message, "");
                }
                return false;
            }
        }

		public void Dispose()
		{

		}
	}
}
