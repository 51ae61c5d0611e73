namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The operations the editor's ribbon (orb menu and panels) hands to the editor through OperHandler.
    /// </summary>
    public enum EditorOperation
    {
        New, Open, OpenFromClipboard, Close, Save, SaveAll,
        SaveAsPng, SaveAsJpg, SaveAsBmp, SaveAsGif, SaveAsTiff, SaveAsPdf,
        Print, Upload, Exit, Select, SelectAll, FullScreenShow,
        ShareToFacebook, ShareToTwitter, ShareToGooglePlus, ShareToPinterest, ShareToEmail,
        ShareToSinaWeibo, ShareToDouban, ShareToQZone, ShareToQQ, ShareToLinkedIn
    }
}
