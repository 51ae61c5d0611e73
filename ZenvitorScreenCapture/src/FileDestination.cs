/*
 * Saves a surface to a single file path through ImageOutput.Save, with the path fixed when the
 * object is constructed. The directory/name/format constructor builds the path and pins the
 * format. The single-path constructor leaves autoFormat on, so Export infers the format from the
 * path's extension.
 */
using System;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.CommUtilities;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public class FileDestination : IDestionation, IDisposable
    {
        #region Properties
        string directory = "";
        string fileName = (string)"";
        OutputFormat outputFormat = OutputFormat.jpg;

        public string FullPath { get { return this.fullPath; } }
        #endregion
        string fullPath = (string)"";
        /// <summary>
        /// Stays true only after the single-path constructor; the other two constructors clear it.
        /// </summary>
        bool autoFormat = true;

        /// <summary>
        /// Chains to the three-argument constructor, so this default also ends with autoFormat off
        /// and uses the configured auto-save format.
        /// </summary>
        public FileDestination()
            : this(FileDirectoryProcessor.AutoSaveDirectory, FileNameProcessor.GenerateFileName(FileNameRule.Simple), AppConfig.OutputAutoSaveFormat)
        {
        }

        public FileDestination(string directory, string fileName, OutputFormat outputFormat)
        {
            this.directory = directory;
            this.fileName = fileName;
            this.outputFormat = outputFormat;
            autoFormat = false;
            if (string.IsNullOrEmpty(this.directory))
            {
                this.directory = Application.StartupPath;
            }
            // The enum name becomes the extension, e.g. directory "C:\out", name "shot" and jpg
            // give "C:\out\shot.jpg".
            this.fullPath = System.IO.Path.Combine(this.directory, string.Format("{0}.{1}", this.fileName, this.outputFormat.ToString()));
        }

        public FileDestination(string dstFilePath)
        {
            this.fullPath = dstFilePath;
        }

        public bool Export(ISurface surface)
        {
            if (surface == null)
                return false;

            OutputSettings settings = new OutputSettings();
            settings.Format = autoFormat ? OutputSettings.GetFormatFromFileName(fullPath) : outputFormat;
            settings.JPGQuality = AppConfig.OutputJpegQuality;
            return ImageOutput.Save(surface, fullPath, true, settings);
        }

        public void Dispose()
        { }
    }
}
