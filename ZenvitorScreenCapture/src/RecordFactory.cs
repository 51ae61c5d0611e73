using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture
{
    internal static class RecordFactory
    {
        /// <summary>
        /// A new record of the type, or null for a type that has none.
        /// </summary>
        public static IRecord CreateRecord(enumRecType recType)
        {
            switch (recType)
            {
                case enumRecType.REC_TYPE_VIDEO:
                    return new RegionRecord();
                case enumRecType.REC_TYPE_FULLSCREEN:
                    return new FullscreenRecord();
                case enumRecType.REC_TYPE_RECT:
                    return new AroundMouseRecord();
                case enumRecType.REC_TYPE_AUDIO:
                    return new AudioRecord();
                case enumRecType.REC_TYPE_WEBCAM:
                    return new WebcamRecord();
                default:
                    return null;
            }
        }
    }
}
