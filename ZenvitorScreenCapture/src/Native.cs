namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Window style values the forms set in CreateParams.
    /// </summary>
    public static class Native
    {
        public enum ExtendedWindowStyles
        {
            WS_EX_TOOLWINDOW = 0x80
        }
    }
}
