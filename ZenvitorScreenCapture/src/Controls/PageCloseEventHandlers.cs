namespace Zenvitor.ScreenCapture.Controls
{
    public delegate void PageClosingEventHandler(object sender, PageClosingEventArgs e);

    public delegate void PageCloseEventHandler(object sender, PageClosedEventArgs e);
}
