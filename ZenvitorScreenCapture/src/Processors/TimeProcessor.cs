/*
 * Splits a millisecond count into whole hours, minutes and seconds, dropping leftover
 * milliseconds: 3,725,999 ms gives 1 h, 2 min, 5 s.
 */
using System;

namespace Zenvitor.ScreenCapture.Processors
{
    public static class TimeProcessor
    {
        /// <summary>
        /// Convert millisecond to time format.
        /// </summary>
        public static void MillisecondToHourMinSec(long millisecond, out long hour, out long minute, out long second)
        {
            long sec = millisecond / 1000;
            hour = sec / 3600;
            minute = (sec % 3600) / 60;
            second = sec - hour * 3600 - minute * 60;
        }


    }
}
