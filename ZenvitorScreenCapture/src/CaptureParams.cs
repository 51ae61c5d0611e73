using System.Collections.Generic;

namespace Zenvitor.ScreenCapture
{
    public class CaptureParams
    {
        public CaptureMode Mode { get; set; }
        public SpecialCaptureShape SpecialShape { get; set; }
        public bool IsScheduleTask { get; set; }
        public List<CaptureOutputType> OutputTypes { get; set; } 
        /// <summary>
        /// Default: all-in-one mode sent to the image editor.
        /// </summary>
        public CaptureParams()
            :this(CaptureMode.AllInOne, CaptureOutputType.ImageEditor)
        {
        }
        public CaptureParams(CaptureMode captureMode, CaptureOutputType outputType)
        {
            Mode = captureMode;
            SpecialShape = SpecialCaptureShape.RoundedRect;
            OutputTypes = new List<CaptureOutputType> {outputType};
        }

        /// <summary>
        /// Unlike the single-output constructor, the shape here is SimpleRect. The caller's list is
        /// kept as is, so later changes to it show here.
        /// </summary>
        public CaptureParams(CaptureMode captureMode, List<CaptureOutputType> outputTypes)
        {
            Mode = captureMode;
            SpecialShape = SpecialCaptureShape.SimpleRect;
            OutputTypes = outputTypes;
        }
    }
}
