/*
 * Saves the surface without asking the user, reusing the format and folder that the last dialog
 * save recorded in GloableConfig. When that folder is unset or no longer exists, the default
 * output directory is used. The file name is a generated simple name with the format name as its
 * extension.
 */
using System;
using System.Windows.Forms;

using Zenvitor.ScreenCaptureImage;

using Zenvitor.ScreenCapture.Destinations;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCaptureLanguage;
using System.IO;

namespace Zenvitor.ScreenCapture.Destinations
{
	public class LastSaveFileDestionation : IDestionation
	{
        public string SavedPath { get; set; }

        public LastSaveFileDestionation()
        {
            SavedPath = "";
        }

        public bool Export(ISurface surface)
        {
            if (surface == null)
            {
                return false;
            }

            OutputSettings outputSettings = new OutputSettings();
            outputSettings.Format = OutputSettings.GetFormatFromName(GloableConfig.OutputLastSaveFormat);
            outputSettings.JPGQuality = GloableConfig.OutputJpegQuality;

            string directory = GloableConfig.OutputLastSaveDir;

            if (String.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                directory = FileDirectoryProcessor.GetDefaultOutputDirectory();
            }

            string fileName = string.Format("{0}.{1}",
                                            FileNameProcessor.GenerateFileName(FileNameRule.Simple),
                                            outputSettings.Format.ToString());
            // Set before saving, so callers can read the target path even if ImageOutput.Save
            // fails.
            SavedPath = Path.Combine(directory, fileName);

            return ImageOutput.Save(surface, SavedPath, true, outputSettings);
        }

		public void Dispose()
		{
			
		}
	}
}
