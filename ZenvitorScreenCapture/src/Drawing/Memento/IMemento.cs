using System;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// One undo (or redo) step: Restore puts the saved state back and returns the step that undoes that.
    /// </summary>
    public interface IMemento : IDisposable
    {
        bool Merge(IMemento otherMemento);

        IMemento Restore();
    }
}
