namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// A named canvas size offered in the new-image dialog; the list shows ToString().
    /// </summary>
    public class ImageSizeInfo
    {
        public int Width { get; private set; }

        public int Height { get; private set; }

        public string Name { get; private set; }

        public bool IsFromClipboard { get; set; }

        public ImageSizeInfo(int width, int height, string name)
        {
            Width = width;
            Height = height;
            Name = name;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1} x {2})", Name, Width, Height);
        }
    }
}
