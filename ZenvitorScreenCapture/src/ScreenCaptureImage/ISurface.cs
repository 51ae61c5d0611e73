using System.Drawing;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// The export view of a surface that the destinations use.
    /// </summary>
    public interface ISurface
    {
        Image GetImageForExport();

        string ImageName { get; }
    }
}
