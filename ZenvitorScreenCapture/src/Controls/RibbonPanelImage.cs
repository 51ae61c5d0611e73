namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Holds the handler type through which the image panel asks the editor for a field value by name.
    /// </summary>
    public static class RibbonPanelImage
    {
        public delegate int RequiringHandler(string fieldName);
    }
}
