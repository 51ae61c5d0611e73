/*
 * Asks the user for a file location with a save dialog and writes the surface there in the chosen
 * image format. Export prepares the dialog with a suggested name, the last or default directory
 * and one filter per OutputFormat value. It then shows the dialog, maps the selected filter back
 * to a format and saves through ImageOutput into the stream the dialog opens. On success the
 * folder and format go back into GloableConfig, so the next dialog starts from them; on failure a
 * message box is shown and the error is logged.
 */
using System;
using System.Windows.Forms;
using System.IO;
using log4net;

using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Destinations;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCaptureLanguage;
using ZenvitorUtils;

namespace Zenvitor.ScreenCapture.Destinations
{
	public class FileDialogDestionation : IDestionation
	{
		/// <summary>
		/// Created once per instance and reused by each Export call; released in Dispose.
		/// </summary>
		private SaveFileDialog saveFileDlg = new SaveFileDialog();
		private ILog log = LogManager.GetLogger(typeof(FileDialogDestionation));
		private string defaultFormat;
		
		public string DstFilePath { get; private set;}
		public bool IsCanceled { get; private set; }

		public string FileName { get; set;}

		public FileDialogDestionation()
		{
            IsCanceled = false;
		}

        public FileDialogDestionation(string format):this()
		{
			defaultFormat = format;
		}

		public bool Export(ISurface surface)
		{
			if (surface == null)
			{
				return false;
			}

			PrepareFileDialog();
			
			if (saveFileDlg.ShowDialog() != DialogResult.OK)
			{
				// Lets callers tell a user cancel apart from a failed save, since both return
				// false.
				IsCanceled = true;
				return false;
			}

			OutputSettings outputSettings = new OutputSettings();
			outputSettings.Format = GetOutputFormat(saveFileDlg.FilterIndex);
			outputSettings.JPGQuality = GloableConfig.OutputJpegQuality;

			bool result = false;
			
			using (Stream stream = saveFileDlg.OpenFile())
			{
				result = ImageOutput.SaveToStream(surface, stream, outputSettings);
			}
			
			if (result)
			{
				string filePath = saveFileDlg.FileName;
				// Keeps the text before the last backslash, so D:\shots\cap.png gives D:\shots.
				GloableConfig.OutputLastSaveDir = filePath.Substring(0, filePath.LastIndexOf('\\'));
				GloableConfig.OutputLastSaveFormat = outputSettings.Format.ToString();

				DstFilePath = filePath;
			}
			else
			{
                MessageBoxForm.Show(Lang.commFaildSaveFile + "\n" + saveFileDlg.FileName,
                                    Lang.commError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
				log.Error("Failed to save file " + saveFileDlg.FileName);
			}

			return result;
		}

		public void Dispose()
		{
			saveFileDlg.Dispose();
		}
		
		private void PrepareFileDialog()
		{
			saveFileDlg.RestoreDirectory = true;
			saveFileDlg.OverwritePrompt = true;
			saveFileDlg.CheckPathExists = false;
			saveFileDlg.AddExtension = true;
			
			if (String.IsNullOrEmpty(FileName))
			{
				saveFileDlg.FileName = FileNameProcessor.GenerateFileName(FileNameRule.Simple);
			}
			else
			{
				saveFileDlg.FileName = this.FileName;
			}
			
			string directory = GloableConfig.OutputLastSaveDir;

			if (String.IsNullOrEmpty(directory) || !Directory.Exists(directory))
			{
				directory = FileDirectoryProcessor.GetDefaultOutputDirectory();
			}
			
		    saveFileDlg.InitialDirectory = directory;
			
			SetFilters();
		}

		private void SetFilters()
		{
			// A format passed to the constructor wins; otherwise the format of the last save is
			// preselected.
			string defaultFormat = String.IsNullOrEmpty(this.defaultFormat) ?
			 	GloableConfig.OutputLastSaveFormat : this.defaultFormat;
			
			string fileNameFilter = "";
			try
			{
				OutputFormat[] formats = System.Enum.GetValues(typeof(OutputFormat)) as OutputFormat[];
				int filterIndex = 1;
				for (int i = 0; i < formats.Length; i++)
				{
					string extension = formats[i].ToString();
					// Each entry pairs an upper-case label with a lower-case pattern, so a value
					// named Png gives PNG|*.png, and the entries are joined by |.
					fileNameFilter += extension.ToUpper() + "|*." + extension.ToLower();
					if (String.Compare(extension, defaultFormat, true) == 0)
					{
						// FilterIndex is one-based, so array position i maps to i + 1; with no
						// match it stays 1, the first format.
						filterIndex = i + 1;
					}
					
					if (i != formats.Length - 1)
					{
						fileNameFilter += "|";
					}
				}
				saveFileDlg.Filter = fileNameFilter;
				saveFileDlg.FilterIndex = filterIndex;
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to set filter, which would be {0}, {1}.", fileNameFilter, ex.Message);
			}
		}
		
		private OutputFormat GetOutputFormat(int selectedIndex)
		{
            OutputFormat[] formats = System.Enum.GetValues(typeof(OutputFormat)) as OutputFormat[];
            // Reverses the one-based mapping used in SetFilters; an index out of range falls back
            // to a fixed format value.
            if (selectedIndex < 1 || selectedIndex > formats.Length)
            {
                return (OutputFormat)3;
            }

            return formats[selectedIndex - 1];
		}
	}
}
