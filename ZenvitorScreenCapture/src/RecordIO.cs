using System;
using System.IO;
using log4net;

namespace Zenvitor.ScreenCapture
{
    internal static class RecordIO
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RecordIO));

        /// <summary>
        /// The characters a file name may not hold.
        /// </summary>
        public static readonly string FileNameErrorChars = "\\/:*?\"<>|";

        /// <summary>
        /// Renames the file on disk and then in the list entry. False when the name is taken (with
        /// nameExist set) or the move fails.
        /// </summary>
        public static bool RenameFile(RecordAVFile file, string newFileName, ref bool nameExist)
        {
            nameExist = false;
            if (newFileName == file.FileName)
            {
                return true;
            }

            string newPath = Path.Combine(file.Directory, newFileName);
            if (File.Exists(newPath) || Directory.Exists(newPath))
            {
                nameExist = true;
                return false;
            }

            try
            {
                File.Move(file.FullPath, newPath);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to rename {0} to {1}, {2}.", file.FullPath, newFileName, ex.Message);
                return false;
            }
            file.Rename(newFileName);
            return true;
        }
    }
}
