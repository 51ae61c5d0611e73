/*
 * Declares an internal recording contract: options, file format and device settings, toolbar state
 * queries and controls, and a DoRecording method that returns a bool.
 */
namespace Zenvitor.ScreenCapture
{
    interface IRecord
    {
        Zenvitor.Utils.Record.Rec.Option RecOptions { get; }
        string FileFormat { get; set; }
        string ScreenDevice { get; set; }
        bool HasToolbar { get; }
        bool ToolbarVisible { get; }
        bool IntersectInterface { get; }
        bool NeedShowHotkeyReminder { get; }
        bool DoRecording();
        void ShowToolbar(bool show);
        void HideMovingGripper();
    }
}
