/*
 * Holds a recorded audio or video file's path and the parts split from it. Setting FullPath to a
 * new value refreshes the directory, name, title and extension through FileDirectoryProcessor.
 * Rename builds a new path from the current directory and returns to the old path if splitting
 * throws. Only RecCloudUrl raises a change notification.
 */
using System;
using System.IO;
using System.Windows;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using System.Linq;

namespace Zenvitor.ScreenCapture
{

    internal class RecordAVFile : NotifyPropertyChangedObject
    {
        private string directory = "";
        private string fileName = "";
        private string fileTile = "";
        private string fileExt = "";
        private string fullPath = "";

        private string recCloudUrl;
        public string Size { get; set; }
        public string Duration { get; set; }
        public string Directory { get { return directory; } }
        public string FileName { get { return fileName; } }
        public string FileTitle { get { return fileTile; } }
        public string FileExt { get { return fileExt; } }
        public bool CanOperate { get; set; }

        public string FullPath
        {
            get { return fullPath; }
            set
            {
                // Setting the same path again skips the split. Because fullPath starts as "", the
                // parameterless constructor leaves every derived field as "".
                if (fullPath != value)
                {
                    fullPath = value;
                    SetDirAndName();
                }
            }
        }

        public bool Exists
        {
            get
            {
                return File.Exists(FullPath);
            }
        }

        public string RecCloudUrl
        {
            get
            {
                return recCloudUrl;
            }
            set
            {
                this.SetValue(ref recCloudUrl, value, "RecCloudUrl");
            }
        }

        public bool IsAudio
        {
            get
            {
                // Both sides are lower-cased, so the match ignores case.
                return RecordEnv.AudioFileFormats.Any(fmt =>
                    fmt.ToLower() == FileExt.ToLower());
            }
        }

        public RecordAVFile() : this("", "", "") { }

        public RecordAVFile(string path) : this(path, "", "") { }

        public RecordAVFile(string path, string size, string duration)
        {
            FullPath = path;
            Size = size;
            Duration = duration;
            CanOperate = false;
        }

        public void Rename(string newFileName)
        {
            string lastPath = FullPath;
            try
            {
                // Only the fields change here; the file on disk is not touched. Backing fields are
                // written directly, so the FullPath setter's re-split does not run.
                fileName = newFileName;
                // The directory is kept, so directory "C:\rec" and name "b.mp4" give
                // "C:\rec\b.mp4".
                fullPath = Path.Combine(Directory, fileName);
                FileDirectoryProcessor.GetFileTitleAndExt(FileName, out fileTile, out fileExt);
            }
            catch
            {
                // Splitting the old path again restores every derived field from it.
                fullPath = lastPath;
                SetDirAndName();
            }
        }

        private void SetDirAndName()
        {
            FileDirectoryProcessor.GetFileDirAndName(FullPath, out directory, out fileName);
            // This must follow the line above, because it splits the fileName that line just
            // produced.
            FileDirectoryProcessor.GetFileTitleAndExt(FileName, out fileTile, out fileExt);
        }
    }
}
