using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;

namespace Zenvitor.ScreenCaptureImage
{
    public class OutputSettings
    {
        public OutputFormat Format { get; set; } = OutputFormat.png;

        /// <summary>JPEG quality, 0 to 100.</summary>
        public int JPGQuality { get; set; } = 80;

        public static List<string> GetFileFormatNames(bool upperCase)
        {
            List<string> names = new List<string>();
            foreach (OutputFormat format in Enum.GetValues(typeof(OutputFormat)))
            {
                names.Add(upperCase ? format.ToString().ToUpper() : format.ToString());
            }
            return names;
        }

        /// <summary>The format of a name in any case ("PNG", "jpg"); "jpeg" and "tif" count too. Unknown names give png.</summary>
        public static OutputFormat GetFormatFromName(string name)
        {
            string key = (name ?? "").Trim().TrimStart('.').ToLowerInvariant();
            if (key == "jpeg")
            {
                return OutputFormat.jpg;
            }
            if (key == "tif")
            {
                return OutputFormat.tiff;
            }
            return Enum.TryParse(key, out OutputFormat format) && Enum.IsDefined(typeof(OutputFormat), format) ? format : OutputFormat.png;
        }

        public static OutputFormat GetFormatFromFileName(string fileName)
        {
            return GetFormatFromName(Path.GetExtension(fileName ?? ""));
        }
    }

    /// <summary>
    /// Writes a surface's exported image to a file or stream in the chosen format.
    /// </summary>
    public static class ImageOutput
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ImageOutput));

        /// <summary>
        /// Saves the surface's image to the path, creating its folder. Without allowOverwrite an existing file
        /// is an ArgumentException.
        /// </summary>
        public static bool Save(ISurface surface, string fullPath, bool allowOverwrite, OutputSettings outputSettings)
        {
            if (!allowOverwrite && File.Exists(fullPath))
            {
                throw new ArgumentException(string.Format("File '{0}' already exists.", fullPath));
            }
            string directory = Path.GetDirectoryName(fullPath);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            using (FileStream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
            {
                return SaveToStream(surface, stream, outputSettings);
            }
        }

        public static bool SaveToStream(ISurface surface, Stream stream, OutputSettings outputSettings)
        {
            try
            {
                using (Image image = surface.GetImageForExport())
                {
                    SaveToStream(image, stream, outputSettings);
                }
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to save the image, {0}.", e.Message);
                return false;
            }
        }

        private static void SaveToStream(Image image, Stream stream, OutputSettings outputSettings)
        {
            switch (outputSettings.Format)
            {
                case OutputFormat.jpg:
                    ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    using (Bitmap opaque = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics graphics = Graphics.FromImage(opaque))
                        {
                            graphics.Clear(Color.White);
                            graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                        }
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Max(0, Math.Min(100, outputSettings.JPGQuality)));
                        opaque.Save(stream, codec, parameters);
                    }
                    break;
                case OutputFormat.bmp:
                    image.Save(stream, ImageFormat.Bmp);
                    break;
                case OutputFormat.gif:
                    image.Save(stream, ImageFormat.Gif);
                    break;
                case OutputFormat.tiff:
                    image.Save(stream, ImageFormat.Tiff);
                    break;
                default:
                    image.Save(stream, ImageFormat.Png);
                    break;
            }
        }
    }
}
