namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The axis whose DPI factor DpiProcessor applies.
    /// </summary>
    public enum ScaleXY
    {
        X,
        Y
    }
}
