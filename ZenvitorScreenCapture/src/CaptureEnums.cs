/*
 * Declares the capture mode, output target, clipboard format and file-naming enumerations; members
 * take implicit values from zero in declaration order.
 */
namespace Zenvitor.ScreenCapture
{
    public enum CaptureMode
    {
        /// <summary>
        /// Being first, None is 0, the default of an unassigned CaptureMode.
        /// </summary>
        None,
        AllInOne,
        FullScreen,
        Window,
        ScrollWindow,
        FixedRectangle,
        Menu,
        FreeHand,
        SpecialShape,
        Polygon,
        Url,
        RepeateLast,
        Splice
    }

    public enum CaptureOutputType
    {
        QuickEdit,
        ImageEditor,
        Clipboard,
        File,
        PinScreen
    }

    public enum ClipboardFormat
    {
        PNG,
        DIB,
        HTML,
        HTMLDATAURL,
        BITMAP
    }

    public enum FileNameRule
    {
        Simple,
        Datetime,
        Number,
        Pattern
    }

}
