using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Help functions of open or save image files.
    /// </summary>
    public static class ImageFileHelper
    {
        private static string imageFileFilter;

        #region static, files
		#region open drawing file...

        /// <summary>
        /// Open a dialog to let use to select image files.
        /// </summary>
        /// <param name="callerForm">The caller parent form.</param>
        /// <param name="singleFileOnly">
        /// Whether select multiple files or not.</param>
        /// <param name="initialDir">
        /// The initial directory for open file dialog.
        /// </param>
        /// <returns>The selected image files' path list.</returns>
        public static string[] Open(
            bool singleFileOnly, Form callerForm = null, string initialDir = "")
        {
            using (var sfd = new OpenFileDialog())
            {
                sfd.Filter = ImageFileHelper.GetImageFileFilter();
                sfd.Title = "";
                sfd.ShowHelp = false;
                sfd.Multiselect = !singleFileOnly;
                if (!string.IsNullOrEmpty(initialDir))
                    sfd.InitialDirectory = initialDir;

                // A null owner lets the dialog use the currently active window as its parent.
                var callerParent = callerForm;
                var result = sfd.ShowDialog(callerParent);
                // Cancelling or closing the dialog returns an empty array rather than null.
                if (result != DialogResult.OK)
                    return new string[] { };
                else
                    return sfd.FileNames;
            }
        }

        /// <summary>
        /// Get the image from specified image file path.
        /// </summary>
        /// <param name="filePath">The image file path.</param>
        /// <returns>The image created from the file.</returns>
        public static Bitmap ImageFromFile(string filePath)
        {
            if (File.Exists(filePath))
                try
                {
                    // The file is copied into memory so the bitmap does not keep the file open or
                    // locked; GDI+ requires the stream to stay alive for the bitmap's lifetime, so
                    // this stream is never disposed here.
                    var fileMemoryStream = new MemoryStream();
                    using (Stream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
                    {
                        fileStream.CopyTo(fileMemoryStream);
                        fileStream.Position = 0;
                    }
                    // The copy leaves the memory stream at its end, so it must be rewound before
                    // decoding.
                    fileMemoryStream.Position = 0;
                    return new Bitmap(fileMemoryStream);
                }
                catch { }
            return null;
        }
		#endregion
        
        private static string GetImageFileFilter()
        {
            // The filter is built once and cached, so a later change of interface language does
            // not change its first text.
            if (string.IsNullOrEmpty(imageFileFilter))
            {
                StringBuilder fileBuilder = new StringBuilder();
                fileBuilder.Append(LangEx.Get("ImageEditorMessageAllSupportedImageFiles"));
                // The localized description is joined to this pattern list, forming the first
                // description and pattern pair so all supported formats are shown by default.
                fileBuilder.Append("|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff");
                fileBuilder.Append("|Bitmaps(*.bmp)|*.bmp");
                fileBuilder.Append("|JPEG Image File(*.jpg;*.jpeg)|*.jpg;*.jpeg");
                fileBuilder.Append("|Portable Network Graphics(*.png)|*.png");
                fileBuilder.Append("|Graphics Interchange Format(*.gif)|*.gif");
                fileBuilder.Append("|Tagged Image File Format(*.tif;*.tiff)|*.tif;*.tiff");

                imageFileFilter = fileBuilder.ToString();
            }

            return imageFileFilter;
        }
        #endregion
    }
}
