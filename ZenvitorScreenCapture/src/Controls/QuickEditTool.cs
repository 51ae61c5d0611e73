using System;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Base of the toolbars shown over a quick-editable surface. It holds the surface, drives its
    /// drawing mode and undo, passes the keys its controls receive on to the surface, and reports
    /// the user's choices through its events.
    /// </summary>
    public class QuickEditTool : UserControl
    {
        public enum EventType
        {
            AnyControlMouseUp,
            Canceled,
            Finished,
            AdvencedEdit
        }

        private QuickEditableSurface surf;
        private bool inverse;

        public event EventHandler Canceled;
        public event EventHandler Finished;
        public event EventHandler AnyControlMouseUp;
        public event EventHandler AdvancedEdit;

        /// <summary>
        /// The surface the toolbar works on; a change calls OnSurfaceChanged with both surfaces.
        /// </summary>
        public QuickEditableSurface Surf
        {
            get { return surf; }
            set
            {
                if (surf != value)
                {
                    QuickEditableSurface old = surf;
                    surf = value;
                    OnSurfaceChanged(old, surf);
                }
            }
        }

        /// <summary>
        /// Set when the toolbar sits on the far side of its anchor (above or left of the canvas),
        /// so it grows away from the canvas.
        /// </summary>
        public bool Inverse
        {
            get { return inverse; }
            set
            {
                if (inverse != value)
                {
                    inverse = value;
                    OnInverseChanged();
                }
            }
        }

        /// <summary>
        /// The share target last chosen on the toolbar, read by the SharingTo handler.
        /// </summary>
        public ShareDestionation.ShareDest SharingDest { get; protected set; }

        protected virtual void OnSurfaceChanged(Surface oldSurf, Surface curSurf)
        {
        }

        protected virtual void OnInverseChanged()
        {
        }

        /// <summary>
        /// Subclasses hook the mouse and key events of their child controls here; it runs once, when
        /// the toolbar loads and its controls exist.
        /// </summary>
        protected virtual void BindAndControlMouseKeyEvent()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            BindAndControlMouseKeyEvent();
            base.OnLoad(e);
        }

        protected void RaiseEvent(EventType type)
        {
            switch (type)
            {
                case EventType.AnyControlMouseUp:
                    AnyControlMouseUp?.Invoke(this, EventArgs.Empty);
                    break;
                case EventType.Canceled:
                    Canceled?.Invoke(this, EventArgs.Empty);
                    break;
                case EventType.Finished:
                    Finished?.Invoke(this, EventArgs.Empty);
                    break;
                case EventType.AdvencedEdit:
                    AdvancedEdit?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Keys that reach a toolbar control go on to the surface, as if it had the focus.
        /// </summary>
        protected void OnCtrlsKeyDown(KeyEventArgs e)
        {
            Surf?.OnKeyEvents(1, e);
        }

        protected void OnCtrlsKeyUp(KeyEventArgs e)
        {
            Surf?.OnKeyEvents(0, e);
        }

        /// <summary>
        /// The focus goes back to the surface, so its keys and mouse work at once.
        /// </summary>
        protected void ChangeSurfaceDrawingMode(DrawingModes mode)
        {
            if (Surf == null)
            {
                return;
            }
            Surf.DrawingMode = mode;
            Surf.Focus();
        }

        /// <summary>
        /// Selected elements are deselected first, then one step is undone if there is one.
        /// </summary>
        protected void UnDoSurface()
        {
            if (Surf == null)
            {
                return;
            }
            if (Surf.HasSelectedElements)
            {
                Surf.DeselectAllElements();
            }
            if (Surf.CanUndo)
            {
                Surf.Undo();
            }
        }

        public void ExecuteUndo()
        {
            UnDoSurface();
        }

        public void ExecuteDelete()
        {
            if (Surf != null && Surf.HasSelectedElements)
            {
                Surf.RemoveSelectedElements();
            }
        }

        /// <summary>
        /// A tool hotkey selects that tool's drawing mode, as its button would.
        /// </summary>
        public void ExecuteHotKeys(DrawingModes mode)
        {
            ChangeSurfaceDrawingMode(mode);
        }
    }
}
