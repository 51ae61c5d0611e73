namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Scroll capture of an Internet Explorer page: its content window scrolls by the mouse wheel,
    /// so the wheel-driven capture and stitching of DefaultScrollCaptor serve it as they are.
    /// </summary>
    class IECaptor : DefaultScrollCaptor
    {
        public IECaptor(WindowDetails targetWindow) : base(targetWindow)
        {
        }
    }
}
