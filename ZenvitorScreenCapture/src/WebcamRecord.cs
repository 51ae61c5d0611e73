/*
 * Webcam recorder. DoRecording refreshes its options and runs the pre-recording checks. It starts
 * recording only if they pass and returns false otherwise.
 */
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture
{
    internal class WebcamRecord : AbstractRecord
    {
        public WebcamRecord()
        {
            RecOptions.RecordType = enumRecType.TypeWebcam;
        }

        public override bool DoRecording()
        {
            UpdateSelfRecOptions();
            if (!CheckStatusBeforeDoRecording())
            {
                return false;
            }
            return StartRecording();
        }

    }
}
