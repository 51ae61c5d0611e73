/*
 * Asks the user for a save location through a SaveFileDialog and writes the surface there in the
 * format picked from the dialog's filter list. Export prepares the dialog with a suggested name,
 * an initial folder and the filters, then shows it. It maps the chosen filter index back to an
 * OutputFormat and streams the image into the file the dialog opens. On success it records the
 * folder and format in AppConfig. Those values seed the next dialog and are also read by
 * LastSaveFileDestionation.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.CommUtilities;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public class FileDialogDestionation : IDestionation, IDisposable
    {
        /// <summary>
        /// Set only after a successful save, to the path the user chose.
        /// </summary>
        public string DstFilePath { get; private set; }
        /// <summary>
        /// Set once the user dismisses the dialog with anything but OK, and never reset to false by
        /// a later Export.
        /// </summary>
        public bool IsCanceled { get; private set; }

        private SaveFileDialog saveFileDlg = new SaveFileDialog();
        private ILog log = LogManager.GetLogger(typeof(FileDialogDestionation));
        /// <summary>
        /// When given through the format constructor, this replaces the last-saved format as the
        /// filter preselected in the dialog.
        /// </summary>
        private string defaultFormat = null;
        bool captureFromEdit;
        public bool CaptureFromEdit
        {
            get { return this.captureFromEdit; }
            set { this.captureFromEdit = value; }
        }

        public String FileName { get; set; }

        public FileDialogDestionation()
        {
            IsCanceled = false;
        }

        public FileDialogDestionation(string format) : this()
        {
            defaultFormat = format;
        }

        public bool Export(ISurface surface)
        {
            if (surface == null)
            {
                return false;
            }
            bool bNoDialog = false;
            if (!bNoDialog)
            {
                PrepareFileDialog();

                if (saveFileDlg.ShowDialog() != DialogResult.OK)
                {
                    IsCanceled = true;
                    return false;
                }
            }

            OutputSettings settings = new OutputSettings();
            OutputFormat format = AppConfig.OutputAutoSaveFormat;
            // FilterIndex is 1-based and follows enum order, because SetFilters builds the filter
            // list in that same order.
            settings.Format = bNoDialog ? format : GetOutputFormat(saveFileDlg.FilterIndex);
            // Forward the settings
            settings.JPGQuality = AppConfig.OutputJpegQuality;
            bool result = false;
            string path1 = AppConfig.OutputAutoSaveDir + "\\" + FileNameProcessor.GenerateFileName(FileNameRule.Simple)
                        + "." + settings.Format.ToString();
            // SaveFileDialog.OpenFile creates or truncates the chosen file; the using block closes
            // it before the result is acted on.
            using (Stream stream = bNoDialog ? new FileStream(path1, FileMode.Create) : saveFileDlg.OpenFile())
            {
                result = ImageOutput.SaveToStream(surface, stream, settings);
            }
            string path2 = bNoDialog ? path1 : saveFileDlg.FileName;
            if (result)
            {
                // The folder of the file, e.g. "C:\a\b.png" gives "C:\a".
                AppConfig.OutputLastSaveDir = Path.GetDirectoryName(path2);
                AppConfig.OutputLastSaveFormat = settings.Format.ToString();
                this.DstFilePath = path2;
            }
            else
            {
                MessageBoxForm.Show(LangEx.Get("CommFaildSaveFile") + "\n" + path2, LangEx.Get("CommError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Failed to save file " + path2);
            }

            return result;
        }

        private OutputFormat GetOutputFormat(string format)
        {
            if (format == null)
            {
                return OutputFormat.jpg;
            }
            OutputFormat outputFormat = OutputFormat.jpg;
            foreach (var f in Enum.GetValues(typeof(OutputFormat)))
            {
                if (f.ToString() == format)
                {
                    outputFormat = (OutputFormat)f;
                    break;
                }
            }
            return outputFormat;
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
            // An empty FileName falls back to a freshly generated name each time the dialog is
            // prepared.
            saveFileDlg.FileName = (string.IsNullOrEmpty(FileName)) ? FileNameProcessor.GenerateFileName(FileNameRule.Simple) : FileName;

            string initialDir = AppConfig.OutputLastSaveDir;

            // A recorded folder that no longer exists is replaced, so the dialog never opens in a
            // missing directory.
            if (string.IsNullOrEmpty(initialDir) || !System.IO.Directory.Exists(initialDir))
            {
                initialDir = FileDirectoryProcessor.DefaultOutputDirectory;
            }
            saveFileDlg.InitialDirectory = initialDir;

            SetFilters();
        }

        /// <summary>
        /// set the formats that may be saved
        /// </summary>
        private void SetFilters()
        {
            string currentFormat = string.IsNullOrEmpty(defaultFormat) ? AppConfig.OutputLastSaveFormat : defaultFormat;

            string formatFilter = "";
            try
            {
                OutputFormat[] formats = Enum.GetValues(typeof(OutputFormat)) as OutputFormat[];
                // Stays 1, the first filter, when the current format matches no enum name.
                int selectedIndex = 1;
                for (int i = 0; i < formats.Length; i++)
                {
                    string name = formats[i].ToString();
                    // Each pair is display text then pattern, e.g. a png value adds "PNG|*.png"; a
                    // '|' separates pairs but none follows the last one.
                    formatFilter += name.ToUpper() + "|*." + name.ToLower();
                    // The comparison ignores case, so a stored "JPG" still preselects jpg.
                    if (string.Compare(name, currentFormat, true) == 0)
                    {
                        selectedIndex = i + 1;
                    }
                    if (i != formats.Length - 1)
                    {
                        formatFilter += "|";
                    }
                }
                saveFileDlg.Filter = formatFilter;
                saveFileDlg.FilterIndex = selectedIndex;
            }
            catch (Exception ex)
            {
                // If setting Filter throws, the dialog keeps its previous filter settings and
                // Export still goes on to show it.
                log.ErrorFormat("Failed to set filter, which would be {0}, {1}.", formatFilter, ex.Message);
            }
        }

        private OutputFormat GetOutputFormat(int selectedIndex)
        {
            Array formats = Enum.GetValues(typeof(OutputFormat));
            // An out-of-range index, such as 0 or one past the last filter, maps to bmp instead of
            // throwing.
            if (selectedIndex < 1 || selectedIndex > formats.Length)
            {
                return OutputFormat.bmp;
            }
            return (OutputFormat)formats.GetValue(selectedIndex - 1);
        }
    }
}
