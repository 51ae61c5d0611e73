using System;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Records sound only, with AudioRecControlForm as its toolbar; the engine starts at once.
    /// </summary>
    internal class AudioRecord : AbstractRecord
    {
        private AudioRecControlForm controlForm;

        public AudioRecord()
        {
            RecOptions.RecordType = enumRecType.REC_TYPE_AUDIO;
        }

        public override bool HasToolbar { get { return true; } }
        public override bool ToolbarVisible { get { return controlForm != null && !controlForm.IsDisposed && controlForm.Visible; } }

        public override bool DoRecording()
        {
            UpdateSelfRecOptions();
            if (!CheckStatusBeforeDoRecording())
            {
                return false;
            }

            // Shown first: the form binds the engine events as it loads.
            controlForm = new AudioRecControlForm();
            controlForm.Show();
            bool started = false;
            try
            {
                started = StartRecording();
            }
            finally
            {
                if (!started)
                {
                    controlForm.DoClose();
                    controlForm = null;
                }
            }
            return started;
        }

        public override void ShowToolbar(bool show)
        {
            if (controlForm != null && !controlForm.IsDisposed)
            {
                controlForm.Visible = show;
            }
        }
    }
}
