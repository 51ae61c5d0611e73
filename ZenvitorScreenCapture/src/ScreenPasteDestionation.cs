/*
 * Exports a captured surface as a pinned on-screen image. The surface is saved as a PNG in a
 * "ScreenPin" folder, and ScreenPinForm then shows that file at ImageRect. SaveSurfaceImageToFile
 * sets savedPath, which Export passes on, so the save must come before ShowPin. A null surface, a
 * failed save or any exception makes Export return false.
 */
namespace Zenvitor.ScreenCapture
{
	using Zenvitor.ScreenCaptureImage;
	using System;
	using System.Drawing;
	using System.IO;
	using log4net;

	public class ScreenPasteDestionation : IDestionation, IDisposable
	{
		private string savedPath;
        private ILog log = LogManager.GetLogger(typeof(ScreenPasteDestionation));

        /// <summary>
        /// Used only as the placement passed to ScreenPinForm.ShowPin.
        /// </summary>
        public Rectangle ImageRect { get; set; }

        public bool Export(ISurface surface)
        {
            try
            {
                if (surface != null)
                {
                    if (SaveSurfaceImageToFile(surface))
                    {
                        ScreenPinForm.ShowPin(savedPath, ImageRect);
                        return true;
                    }
                    else
                    {
                        log.Error("Failed to save image to file.");
                    }
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error in showing screen paste: {0}.", e.Message);
            }
            return false;
        }

		public void Dispose()
		{
		}
		private bool SaveSurfaceImageToFile(ISurface surface)
		{
			OutputSettings settings = new OutputSettings();
			settings.Format = OutputFormat.png;//to avoid compress ruin
			string pinDir = "";
			// The auto-save folder is tried first and the default output folder second; if neither
			// can hold a "ScreenPin" subfolder, pinDir stays empty.
			if (CreatePasteDir(AppConfig.OutputAutoSaveDir))
			{
				pinDir = Path.Combine(AppConfig.OutputAutoSaveDir, "ScreenPin");
			}
			else if (CreatePasteDir(FileDirectoryProcessor.DefaultOutputDirectory))
			{
				pinDir = Path.Combine(FileDirectoryProcessor.DefaultOutputDirectory, "ScreenPin");
			}
            if (string.IsNullOrEmpty(pinDir))
            {
                log.Error("Error in creating dirs, will not show screen paste.");
                return false;
            }

			string fileName = FileNameProcessor.GenerateFileName(FileNameRule.Simple);
			// Format is an enum, so its name supplies the extension, giving a name ending in
			// ".png".
			string fileNameWithFormat = fileName + "." + settings.Format;
			savedPath = Path.Combine(pinDir, fileNameWithFormat);
			return ImageOutput.Save(surface, savedPath, true, settings);
		}

		private bool CreatePasteDir(string baseDir)
		{
			if (string.IsNullOrEmpty(baseDir))
			{
				return false;
			}
			// Returns true when the subfolder already exists or was just created. Returns false
			// for an empty base path or a creation error.
			string path = Path.Combine(baseDir, "ScreenPin");
			if (Directory.Exists(path))
			{
                return true;
			}
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to create dir: {0}, {1}.", path, e.Message);
            }
            return false;
		}
    }
}
