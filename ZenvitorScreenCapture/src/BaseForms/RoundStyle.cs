namespace Zenvitor.ScreenCapture.BaseForms
{
    /// <summary>
    /// Which corners of a shape are rounded.
    /// </summary>
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
