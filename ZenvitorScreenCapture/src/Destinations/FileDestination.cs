using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Filters;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCaptureImage;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Destinations
{
    public class FileDestination : IDestionation
    {
        /// <summary>
        /// Auto-save folder, simple generated name and configured format. The chained constructor
        /// turns autoFormat off.
        /// </summary>
        public FileDestination() 
            : this(FileDirectoryProcessor.GetAutoSaveDirectory(), 
            FileNameProcessor.GenerateFileName(FileNameRule.Simple),
            GloableConfig.OutputAutoSaveFormat)
        {

        }

        #region Variable declarations

        private string directory = "";
        private string fileName = "";
        /// <summary>
        /// Default is Png
        /// </summary>
        private OutputFormat outputFormat = OutputFormat.png;

        private string fullPath = "";
        #endregion

        #region Properties

        private bool autoFormat = true;

        public string FullPath
        {
            get { return this.fullPath; }
        }
        #endregion

        #region Constructor
        public FileDestination(string directory, string fileName, OutputFormat outputFormat)
        {
            this.directory = directory;
            this.fileName = fileName;
            this.outputFormat = outputFormat;
            this.autoFormat = false;
            
            // A null or empty directory falls back to the application's startup folder.
            if (string.IsNullOrEmpty(this.directory))
            {
                this.directory = Application.StartupPath;
            }
            // The extension is the enum name, e.g. "C:\out", "shot", png gives "C:\out\shot.png".
            this.fullPath = Path.Combine(this.directory,
                string.Format("{0}.{1}", this.fileName, this.outputFormat.ToString()));
        }

        /// <summary>
        /// 保存到指定目录， 文件名可自动截取
        /// </summary>
        /// <param name="dstFilePath"></param>
        public FileDestination(String dstFilePath)
        {
            // Only this constructor leaves autoFormat true, so the format comes from the path's
            // extension.
            this.fullPath = dstFilePath;
        }
        #endregion

        #region IDestionation 成员
        public bool Export(ISurface surface)
        {
            // A null surface writes nothing and returns false.
            if (surface == null)
                return false;

            OutputSettings ops = new OutputSettings();
            ops.Format = autoFormat ? OutputSettings.GetFormatFromFileName(fullPath) : outputFormat;
            ops.JPGQuality = GloableConfig.OutputJpegQuality;
            return ImageOutput.Save(surface, fullPath, true, ops);
        }

        public void Dispose() { }

        #endregion
    }
}
