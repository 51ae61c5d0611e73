using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using Newtonsoft.Json;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The list of recorded files shown by the recorder panel, kept next to config.ini so it
    /// survives a restart.
    /// </summary>
    internal static class VidoeFileMgr
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(VidoeFileMgr));
        private static readonly string ListFile = Path.Combine(AppConfig.UserAppDataPath, "RecordFiles.json");

        /// <summary>
        /// The saved files, all ready to operate on; an empty list when none are saved or the list
        /// cannot be read.
        /// </summary>
        public static List<RecordAVFile> LoadFileInfo()
        {
            try
            {
                if (File.Exists(ListFile))
                {
                    var files = JsonConvert.DeserializeObject<List<RecordAVFile>>(File.ReadAllText(ListFile)) ?? new List<RecordAVFile>();
                    files.RemoveAll(f => f == null || f.FileName == "");
                    files.ForEach(f => f.CanOperate = true);
                    return files;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to load the recorded files list, {0}.", ex.Message);
            }
            return new List<RecordAVFile>();
        }

        /// <summary>
        /// Saves the files that are finished; one still being processed is left out.
        /// </summary>
        public static void SaveFileInfo(List<RecordAVFile> files)
        {
            try
            {
                var saved = files.Where(f => f.CanOperate).Select(f => new { f.FullPath, f.Size, f.Duration, f.RecCloudUrl });
                Directory.CreateDirectory(Path.GetDirectoryName(ListFile));
                File.WriteAllText(ListFile, JsonConvert.SerializeObject(saved, Formatting.Indented));
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to save the recorded files list, {0}.", ex.Message);
            }
        }

        public static void DeleteFiles(IEnumerable<string> filePaths)
        {
            foreach (string path in filePaths)
            {
                FileDirectoryProcessor.TryDeleteFile(path);
            }
        }

        /// <summary>
        /// Opens the file in the system's player.
        /// </summary>
        public static void PlayFile(RecordAVFile file)
        {
            FileManager.OpenLocalUrl(file.FullPath);
        }
    }
}
