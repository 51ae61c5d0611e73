using System;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// How elements are drawn: EDIT on screen (selection borders shown), EXPORT into the saved image.
    /// Normal is the older version's name of EDIT.
    /// </summary>
    public enum RenderMode { EDIT, EXPORT, Normal = EDIT }

    /// <summary>
    /// The tool a surface draws with. The two code versions name some tools twice; those names are aliases.
    /// The Ex modes are the free-hand brush forms of the highlighter, blur and pixelate tools; ExEraser
    /// is the rectangle eraser.
    /// </summary>
    public enum DrawingModes
    {
        None, Undefined, Cursor, Rect, Ellipse, Line, Arrow, CurveArrow, Curve, Text, AutosizeText, ImmediateText,
        Highlighter, ExHighLighter, Blur, ExBlur, Pixelate, ExPixelate, Filter, Brush, Eraser, ExEraser, Crop,
        Lasso, Magnifier, Freeze, Spotlight, Spotlight_L, SerialNumber,
        Rectangle = Rect, Highlight = Highlighter, Erase = Eraser, Step = SerialNumber
    }

    public enum EditStatus { IDLE, MOVING, RESIZING, UNDRAWN }

    public enum HAlignment { LEFT, CENTER, RIGHT, Left = LEFT, Center = CENTER, Right = RIGHT }

    public enum VAlignment { Top, Center, Bottom }

    public enum HeadEndStyle { NoneHead, StartArrow, EndArrow, BothArrow, StartDot, EndDot, BothDot }

    /// <summary>
    /// The image formats the save dialogs offer, in dialog order.
    /// </summary>
    public enum OutputFormat { bmp, gif, jpg, png, tiff }

    public enum SpecialCaptureShape { SimpleRect, RoundedRect, Ellipse, Triangle, Diamond }

    public enum EasingType { Linear, Quadratic, Cubic, Sine }

    public enum EasingMode { EaseIn, EaseOut, EaseInOut }

    public enum SurfaceMessageType
    {
        MessageUser, SelectionChanged, CanvasStartResizing, CanvasResizing, CanvasEndResizing, CanvasRectChange,
        CaptureImageRectChange, LeftDoubleClickInsideCanvas, LeftDoubleClickOutsideCanvas,
        RightClickInsideCanvas, RightClickOutsideCanvas
    }
}
