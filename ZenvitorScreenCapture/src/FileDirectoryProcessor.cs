/*
 * Works out and creates the default folders for saved screenshots, and gives small helpers for
 * opening, deleting and splitting paths. The static constructor first builds an output folder
 * under the user's Pictures folder, then a "Schedule Task" subfolder inside it. If creation fails,
 * the output folder falls back to the application folder and the schedule folder falls back to the
 * output folder. AutoSaveDirectory fills an empty AppConfig setting with the default output
 * folder. Most helpers catch their own exceptions and log or ignore them instead of throwing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 文件目录处理类
    /// </summary>
    public class FileDirectoryProcessor
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(FileDirectoryProcessor));

        private static string defaultOutputDirectory = "";
        public static string DefaultOutputDirectory
        {
            get
            {
                return defaultOutputDirectory;
            }
        }

        private static string defaultScheduleDirectory = "";
        public static string DefaultScheduleDirectory
        {
            get
            {
                return defaultScheduleDirectory;
            }
        }

        private static string defaultTempDirectory = "";
        public static string DefaultTempDirectory
        {
            get
            {
                return defaultTempDirectory;
            }
        }

        /// <summary>
        /// The order matters because the schedule folder is derived from the output folder.
        /// </summary>
        static FileDirectoryProcessor()
        {
            IntializeDefaultOutputDirectory();
            IntializeDefaultScheduleDirectory();
        }

        private FileDirectoryProcessor()
        {
        }

        public static string AutoSaveDirectory
        {
            get
            {
                // The default is written back into AppConfig on the first read that finds the
                // setting empty, so the setting stays filled afterwards.
                if (string.IsNullOrEmpty(AppConfig.OutputAutoSaveDir))
                    AppConfig.OutputAutoSaveDir = defaultOutputDirectory;

                return AppConfig.OutputAutoSaveDir;
            }
        }

        public static void OpenDirectory(string dirPath, string targetFile = "")
        {
            try
            {
                // An existing target file wins: Explorer opens its folder with the file selected.
                // Otherwise dirPath is opened if it exists. If neither exists, nothing happens.
                if (!string.IsNullOrEmpty(targetFile) && File.Exists(targetFile))
                {
                    // The path is quoted so that spaces in it do not split the Explorer argument.
                    Process.Start("explorer.exe", string.Format(" /select,\"{0}\"", targetFile));
                }
                else if (Directory.Exists(dirPath))
                {
                    Process.Start("explorer.exe", string.Format("\"{0}\"", dirPath));
                }
            }
            catch (Exception ex)
            {
                // Without Explorer (as under Mono) the desktop's opener shows the folder, as
                // FileManager opens a file. Failures are only logged; callers never see an exception.
                log.InfoFormat("No explorer to open dir, {0}, {1}, {2}.", dirPath, targetFile, ex.Message);
                FileManager.OpenLocalUrl(dirPath);
            }
        }

        public static bool IsValidDir(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);                           
        }

        /// <summary>
        /// Empty, missing or undeletable files are ignored silently. logOper only controls logging
        /// of a successful delete.
        /// </summary>
        public static void TryDeleteFile(string filePath, bool logOper = true)
        {
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    File.Delete(filePath);
                    if(logOper)
                        log.InfoFormat("File deleted: {0}.", filePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Example: "C:\shots\a.png" gives dir "C:\shots\" (trailing separator kept) and name
        /// "a.png". A forward slash is searched only when no backslash exists.
        /// </summary>
        public static void GetFileDirAndName(string fullPath, out string dir, out string name)
        {
            dir = name = "";

            if (string.IsNullOrEmpty(fullPath))
                return;

            int lastSeparatorIndex = fullPath.LastIndexOf('\\');
            if (lastSeparatorIndex == -1)
                lastSeparatorIndex = fullPath.LastIndexOf('/');

            // A separator at index 0, as in "\a.png", leaves the whole text as the name and dir
            // empty.
            if (lastSeparatorIndex == -1 || lastSeparatorIndex == 0)
            {
                name = fullPath;
                return;
            }
                
            // "C:\shots\" gives dir "C:\shots\" and an empty name.
            if (lastSeparatorIndex == fullPath.Length - 1)  // last separator (directory)
            {
                dir = fullPath;
                return;
            }

            dir = fullPath.Substring(0, lastSeparatorIndex + 1);
            name = fullPath.Substring(lastSeparatorIndex + 1);
        }

        /// <summary>
        /// Splits at the last dot only. "a.b.png" gives "a.b" and "png". "a." gives "a" and an
        /// empty ext. ".png" gives an empty title and "png".
        /// </summary>
        public static void GetFileTitleAndExt(string fileName, out string title, out string ext)
        {
            title = ext = "";

            if (string.IsNullOrEmpty(fileName))
                return;

            int lastDotIndex = fileName.LastIndexOf('.');

            if (lastDotIndex == -1)
            {
                title = fileName;
                return;
            }

            if (lastDotIndex == fileName.Length - 1)
            {
                title = fileName.Substring(0, lastDotIndex);
                return;
            }

            title = fileName.Substring(0, lastDotIndex);
            ext = fileName.Substring(lastDotIndex + 1);
        }

        /// <summary>
        /// Strips the directory, then cuts at the last dot. "C:\shots\a.b.png" gives "a.b". A path
        /// ending in a separator gives "".
        /// </summary>
        public static string GetFileTitle(string fullPath)
        {
            string dir, name;
            GetFileDirAndName(fullPath, out dir, out name);

            string title = "";
            if (!string.IsNullOrEmpty(name))
            {
                int lastDotIndex = name.LastIndexOf('.');
                if (lastDotIndex == -1)
                {
                    title = name;
                }
                else if (lastDotIndex == name.Length - 1)
                {
                    title = name.Substring(0, lastDotIndex);
                }
                else
                {
                    title = name.Substring(0, lastDotIndex);
                }
            }
            
            return title;
        }

        /// <summary>
        /// 检测一个路径是否能找到有效盘
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool DriveOfPathExist(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            // Only ready fixed or removable drives count, so paths on network or optical drives
            // return false. Errors while listing drives are logged and also return false.
            try
            {
                foreach (DriveInfo driveInfo in DriveInfo.GetDrives())  // 查找所有盘
                {
                    if (driveInfo != null && driveInfo.IsReady)  // 当前盘是一个有效盘
                    {
                        if (driveInfo.DriveType == DriveType.Fixed  // 固定盘
                            || driveInfo.DriveType == DriveType.Removable) // 可移动盘
                        {
                            string driveName = driveInfo.RootDirectory.FullName;    // 典型盘名，"C:\"之类的字符串
                            // The root's first two characters ("C:", or "/" under Mono) are compared,
                            // ignoring case: "c:\x" matches "C:\", "Cats\x" does not.
                            if (!string.IsNullOrEmpty(driveName)
                                && path.StartsWith(driveName.Substring(0, Math.Min(2, driveName.Length)), StringComparison.OrdinalIgnoreCase))
                                return true;                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in checking drive of path exists, {0}, {1}.", path, ex.Message);
            }

            return false;
        }

        public static void OpenLogFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return;

            try
            {
                // The file is looked up in the parent of Application.UserAppDataPath, one level
                // above the per-version folder.
                string logFilePath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, fileName);
                if (File.Exists(logFilePath))
                    FileManager.OpenLocalUrl(logFilePath);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to open log file {0}, {1}.", fileName, ex.Message);
            }            
        }

        private static void IntializeDefaultOutputDirectory() 
        {
            string picPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            // The trailing separator lets callers append a file name directly.
            defaultOutputDirectory = Path.Combine(picPath, "Zenvitor", App.CommonName) + Path.DirectorySeparatorChar;

            if (!Directory.Exists(defaultOutputDirectory))
            {
                try
                {
                    Directory.CreateDirectory(defaultOutputDirectory);
                    log.InfoFormat("Directory {0} created.", defaultOutputDirectory);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Failed to create {0}, {1}.", defaultOutputDirectory, ex.Message);
                    // Clearing the path triggers the fallback below.
                    defaultOutputDirectory = "";
                }
            }

            if (defaultOutputDirectory == "") // fail to create default dir, so use dir of application as default
            {
                // Only reached when creation failed; the application's startup folder is used with
                // a trailing backslash.
                defaultOutputDirectory = Application.StartupPath + "\\";
            }
        }

        private static void IntializeDefaultScheduleDirectory()
        {
            // Guards against being called before the output folder is set. In the static
            // constructor's order it is already filled.
            if (string.IsNullOrEmpty(defaultOutputDirectory))
                IntializeDefaultOutputDirectory();

            // The literal's trailing backslash keeps the schedule path ending in a separator, like
            // the output path.
            string defaultScheDir = Path.Combine(defaultOutputDirectory, @"Schedule Task\");

            if (!Directory.Exists(defaultScheDir))
            {
                try
                {
                    Directory.CreateDirectory(defaultScheDir);
                    log.InfoFormat("Directory {0} created.", defaultScheDir);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Failed to create {0}, {1}.", defaultScheDir, ex.Message);
                    defaultScheDir = "";
                }
            }

            if (defaultScheDir == "")  // fail to create default dir, so use default dir of output as default
            {
                log.ErrorFormat("Have to set default schedule dir to default dir, {0}.", defaultOutputDirectory);
                defaultScheduleDirectory = defaultOutputDirectory;
            }
            else
            {
                defaultScheduleDirectory = defaultScheDir;
            }
        }
    }    
}
