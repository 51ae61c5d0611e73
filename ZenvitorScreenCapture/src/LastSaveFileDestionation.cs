/*
 * Saves a surface without asking the user, into the folder and format recorded by the last dialog
 * save and under a freshly generated file name. It falls back to the default output directory when
 * the recorded folder is empty or missing.
 */
using System;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    public class LastSaveFileDestionation : IDestionation, IDisposable
    {
        public string SavedPath { get; set; }

        public LastSaveFileDestionation()
        {
            this.SavedPath = "";
        }

        public bool Export(ISurface surface)
        {
            if (surface == null)
                return false;

            OutputSettings settings = new OutputSettings();
            settings.Format = OutputSettings.GetFormatFromName(AppConfig.OutputLastSaveFormat);
            settings.JPGQuality = AppConfig.OutputJpegQuality;

            string directory = AppConfig.OutputLastSaveDir;

            if (string.IsNullOrEmpty(directory) || !System.IO.Directory.Exists(directory))
            {
                directory = FileDirectoryProcessor.DefaultOutputDirectory;
            }
            string fileName = string.Format("{0}.{1}", FileNameProcessor.GenerateFileName(FileNameRule.Simple), settings.Format.ToString());
            // SavedPath is assigned before saving, so it holds the attempted path even when Save
            // returns false.
            this.SavedPath = System.IO.Path.Combine(directory, fileName);
            return ImageOutput.Save(surface, SavedPath, true, settings);
        }
        #region IDisposable Members

        public void Dispose()
        { }

        #endregion
    }
}
