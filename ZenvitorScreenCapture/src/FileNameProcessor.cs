/*
 * Produces base file names for saved captures according to a FileNameRule: a running counter, a
 * timestamp, a user pattern with % tokens, or, by default, "screenshot_" plus a timestamp. The
 * counter and the pattern are static and shared by all callers. The counter is guarded by a lock,
 * starts at 0 and is not stored, so numbering restarts at 1 in each process. If Pattern is unset
 * when the Pattern rule is used, the default name is produced instead. Any exception during
 * generation yields the fixed name "screenshot".
 */
using System;

namespace Zenvitor.ScreenCapture
{
    public class FileNameProcessor
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(FileNameProcessor));

        private static int indexNum = 0;
        private static object indexNumMutex = new object();

        private static string pattern = null;
        public static string Pattern
        {
            get
            {
                return pattern;
            }

            // Null or empty values are ignored, so once a pattern is set it cannot be cleared
            // through this property.
            set
            {
                if(!string.IsNullOrEmpty(value))
                    pattern = value;
            }
        }

        public static string GenerateFileName(FileNameRule fileNameRule)
        {
            string fileName;

            try
            {
                switch (fileNameRule)
                {
                    case FileNameRule.Number:
                        fileName = GetIndexNum().ToString();
                        break;

                    case FileNameRule.Datetime:
                        fileName = GenerateDateTimeFileName();
                        break;

                    case FileNameRule.Pattern:
                        fileName = GenerateFileNameByPattern();
                        break;

                    default:
                        fileName = GenerateSimpleFileName();
                        break;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to GenerateFileName, {0}, {1}.", fileNameRule.ToString(), ex.Message);
                fileName = "screenshot";
            }

            return fileName;
        }

        /// <summary>
        /// Pre-increment under the lock, so the first number handed out is 1 and concurrent callers
        /// never get the same value.
        /// </summary>
        private static int GetIndexNum()
        {
            lock (indexNumMutex)
            {
                return ++indexNum;
            }
        }

        private static string GenerateSimpleFileName()
        {
            return "screenshot_" + GenerateDateTimeFileName();
        }

        private static string GenerateDateTimeFileName()
        {
            DateTime dtNow = DateTime.Now;

            // Yields 15 characters in the form yyyyMMdd_HHmmss. For example, hour 9, minute 5 and
            // second 7 give "_090507".
            return string.Format("{0:d4}{1:d2}{2:d2}_{3:d2}{4:d2}{5:d2}", dtNow.Year, dtNow.Month, dtNow.Day,
                                                            dtNow.Hour, dtNow.Minute, dtNow.Second);
        }

        private static string GenerateFileNameByPattern()
        {
            if (String.IsNullOrEmpty(pattern))
            {
                return GenerateSimpleFileName();
            }
            else
            {
                return FillPattern();
            }
        }

        private static string FillPattern()
        {
            string fileName = pattern;
            bool hasYear = false, hasMonth = false, hasDay = false, hasHour = false, hasMinute = false, hasSec = false, hasNum = false;
            // The first pass only records which tokens appear. The last character cannot start a
            // token because no character follows it.
            for (int i = 0; i < fileName.Length - 1; i++)   // fileName.Length - 1: no reason to process last char
            {
                if (fileName[i] != '%') continue;

                // fileName[i] == '%', determine fileName[i + 1]
                switch (fileName[i + 1])
                {
                    case 'Y':
                        hasYear = true;
                        break;

                    case 'M':
                        hasMonth = true;
                        break;

                    case 'D':
                        hasDay = true;
                        break;

                    case 'h':
                        hasHour = true;
                        break;

                    case 'm':
                        hasMinute = true;
                        break;

                    case 's':
                        hasSec = true;
                        break;

                    case 'c':
                        hasNum = true;
                        break;
                }
            }

            // A single read of the clock keeps all date and time tokens consistent with each
            // other.
            DateTime dtNow = DateTime.Now;

            // The year is not padded, unlike the two-digit fields below.
            if (hasYear) fileName = fileName.Replace("%Y", dtNow.Year.ToString());

            if (hasMonth) fileName = fileName.Replace("%M", string.Format("{0:d2}", dtNow.Month));

            if (hasDay) fileName = fileName.Replace("%D", string.Format("{0:d2}", dtNow.Day));

            if (hasHour) fileName = fileName.Replace("%h", string.Format("{0:d2}", dtNow.Hour));

            if (hasMinute) fileName = fileName.Replace("%m", string.Format("{0:d2}", dtNow.Minute));

            if (hasSec) fileName = fileName.Replace("%s", string.Format("{0:d2}", dtNow.Second));

            // The counter advances once even if %c appears several times, and every occurrence
            // gets that same number. Unknown tokens such as %x stay as they are. Example:
            // "cap_%h%m_%c" at 14:03 with the counter at 4 gives "cap_1403_5".
            if (hasNum) fileName = fileName.Replace("%c", GetIndexNum().ToString());

            return fileName;
        }
    }
}
