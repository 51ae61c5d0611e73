namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Converts a bound value from one side of a binding to the other.
    /// </summary>
    public interface IBindingConverter
    {
        object Convert(object o);
    }
}
