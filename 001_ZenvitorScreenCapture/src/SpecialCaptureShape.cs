namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The shapes of the special-shape capture.
    /// </summary>
    public enum SpecialCaptureShape
    {
        SimpleRect,
        RoundedRect,
        Ellipse,
        Triangle,
        Diamond
    }
}
