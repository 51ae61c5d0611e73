/*
 * Splits a millisecond count into whole hours, minutes and seconds.
 */
namespace Zenvitor.ScreenCapture
{
    public static class TimeProcessor
    {
        /// <summary>
        /// The sub-second remainder is dropped, so 3725999 ms gives 1 h, 2 min, 5 s.
        /// </summary>
        public static void MillisecondToHourMinSec(long millisecond, out long hour, out long minute, out long second)
        {
            long total_secs = millisecond / 1000;
            hour = total_secs / 3600;
            minute = (total_secs % 3600) / 60;
            second = total_secs - hour * 3600 - minute * 60;
        }
    }
}
