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

    /// <summary>
    /// The state the main window is asked to show itself in.
    /// </summary>
    public enum AppReqFormState
    {
        ThreeFunc
    }

    public enum enumState
    {
        sEdit
    }

    /// <summary>
    /// Tabs of the account window, passed to Account.Display as an int.
    /// </summary>
    public static class AccDisplayTabType
    {
        public const int Login = 1;
    }
}
