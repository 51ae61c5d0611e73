/*
 * Keeps a folder of automatically saved captures as a history list. Save writes a surface into the
 * History subfolder of the auto-save directory, using a date-time file name and the configured
 * format. GetFilesShow returns the newest files up to the configured count. AutoClear deletes all
 * but the newest files on a background task, and ClearAll deletes every history image. File
 * listing keeps only the listed image extensions and can order files by creation time, newest
 * first.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Processors
{
    internal static class HistoryProcessor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(HistoryProcessor));
        /// <summary>
        /// A file counts as history only if its lower-cased name ends with one of these. Any other
        /// file in the folder is ignored and never deleted.
        /// </summary>
        static string[] fileFormats = new string[]{".jpg", ".png", ".gif", ".bmp", ".tiff"};
        public static string HistoryDir
        {
            get
            {
                return Path.Combine(AppConfig.OutputAutoSaveDir,"History");
            }
        }
        public static void Save(CaptureSurface surf)
        {
            try {
                // The folder is created on the first save, so the other methods must handle it
                // being absent.
                if (!Directory.Exists(HistoryDir)) {
                    Directory.CreateDirectory(HistoryDir);
                }

                string fileName = FileNameProcessor.GenerateFileName(FileNameRule.Datetime);
                using (FileDestination fileDest=new FileDestination(HistoryDir, fileName, AppConfig.OutputAutoSaveFormat)) {
                    if(fileDest.Export(surf))
                    {
                        log.Debug("Image file has been autoly saved as history to " + fileDest.FullPath);
                    }
                    else
                    {
                        log.Error("Failed to save image file as history to " + fileDest.FullPath);
                    }
                }
            }
            catch(System.Exception ex)
            {
                // Any failure, including directory creation, is only logged, so Save does not
                // throw to its caller.
                log.Error("Failed to save image to file as history: "+ex.Message);
            }
        }

        public static string[] GetFilesShow()
        {
            // A count of 0 or less returns every history file, newest first.
            return GetFiles(true, AppConfig.CaptureHistoryCount);
        }

        public static void AutoClear()
        {
            Task.Factory.StartNew(()=>{
                // A non-positive count falls back to keeping 20. For example, with 25 files and a
                // count of 0, the 5 oldest are deleted.
                int limit = AppConfig.CaptureHistoryCount > 0?AppConfig.CaptureHistoryCount : 20;
                // A limit of 0 returns the full sorted list, so Skip can drop the ones to keep.
                string[] files = GetFiles(true, 0);
                if(files.Length>limit)
                {
                    DeleteFiles(files.Skip(limit).ToArray());
                }
            });
        }

        public static void ClearAll()
        {
            if (Directory.Exists(HistoryDir))
            {
                // Order does not matter because every listed file is deleted.
                DeleteFiles(GetFiles(false, 0));
            }
        }

        static string[] GetFiles(bool sort, int limit)
        {
            string targetDir=HistoryDir;
            if (!Directory.Exists(targetDir))
            {
                return new string[0];
            }
            string[] files = Directory.GetFiles(targetDir).Where(f=>fileFormats.Any(e=>f.ToLower().EndsWith(e))).ToArray();
            if (sort)
            {
                // The arguments are compared in swapped order, which sorts newest creation time
                // first.
                Array.Sort(files, (f1, f2) => File.GetCreationTime(f2).CompareTo(File.GetCreationTime(f1)));
            }
            // Truncation happens after sorting. With 30 sorted files and a limit of 10, only the
            // 10 newest remain.
            if(limit>0 && files.Length > limit)
            {
                Array.Resize(ref files, limit);
            }
            return files;
        }

        static void DeleteFiles(string[] files)
        {
            foreach (var file in files)
            {
                // Each delete has its own try, so a file that cannot be deleted is logged and the
                // rest are still processed.
                try
                {
                    File.Delete(file);
                }
                catch (System.Exception ex)
                {
                    log.ErrorFormat("Failed to delete file {0}: {1}", file, ex.Message);
                }
            }
        }
    }
}
