using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCapture.Recording.Edit
{
    public enum EditMode
    {
        None,
        Line,
        Arrow,
        Rectangle,
        Ellipse,
        Brush,
        Highlighter,
        Text
    }

    /// <summary>
    /// Drawing settings shared by the recording toolbars; a new element takes the values current
    /// when it is created.
    /// </summary>
    public static class EditConfig
    {
        public static int LineWidth = 2;
        public static Color LineColor = Color.Red;
        public static Color HighlightColor = Color.Yellow;
        public static int FontSize = 18;
    }

    /// <summary>
    /// The overlay that holds the elements. Points are in its client coordinates, the two regions
    /// in screen coordinates.
    /// </summary>
    public interface IEditElementParent
    {
        Rectangle EditRegion { get; }
        Rectangle ControlRegion { get; }
        EditElement CurrentLockingElement { get; }
        void SetElementLock(EditElement lockingElement);
        void CancelElementLock();
        void UpdateShow();
        void AddElement(EditElement element, bool canUndo);
        void RemoveElement(EditElement element, bool canUndo);
        void MakeUndoable(IEditMemto memto);
        Point PointToScreen(Point p);
    }

    public interface IEditMemto
    {
        /// <summary>
        /// Undoes the step and returns the memento that redoes it.
        /// </summary>
        IEditMemto Restore();
    }

    public class AddElementMemto : IEditMemto
    {
        private IEditElementParent parent;
        private EditElement element;

        public AddElementMemto(IEditElementParent parent, EditElement element)
        {
            this.parent = parent;
            this.element = element;
        }

        public IEditMemto Restore()
        {
            parent.RemoveElement(element, false);
            return new DeleteElementMemto(parent, element);
        }
    }

    public class DeleteElementMemto : IEditMemto
    {
        private IEditElementParent parent;
        private EditElement element;

        public DeleteElementMemto(IEditElementParent parent, EditElement element)
        {
            this.parent = parent;
            this.element = element;
        }

        public IEditMemto Restore()
        {
            parent.AddElement(element, false);
            return new AddElementMemto(parent, element);
        }
    }

    /// <summary>
    /// A shape drawn on the screen while recording. Location is the press point and Size the drag
    /// from it, so either side may be negative.
    /// </summary>
    public abstract class EditElement
    {
        protected readonly Color color = EditConfig.LineColor;
        protected readonly int lineWidth = EditConfig.LineWidth;

        public IEditElementParent Parent { get; set; }
        public virtual Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } }
        public int Height { get { return Size.Height; } }
        public bool Selected { get; set; }
        public virtual bool CanMove { get { return true; } }
        /// <summary>
        /// True for an element that is complete with one click, such as text.
        /// </summary>
        public virtual bool DrawOnClick { get { return false; } }

        /// <summary>
        /// The drawn area with its corners in order, whatever the drag direction.
        /// </summary>
        public virtual Rectangle Bounds
        {
            get
            {
                return new Rectangle(Math.Min(Location.X, Location.X + Width), Math.Min(Location.Y, Location.Y + Height),
                    Math.Abs(Width), Math.Abs(Height));
            }
        }

        public virtual void Show()
        {
            if (Parent != null)
            {
                Parent.UpdateShow();
            }
        }

        public virtual void MoveBy(int x, int y)
        {
            Location = new Point(Location.X + x, Location.Y + y);
        }

        public virtual void HandleDrawingMouseDown(Point pt) { }
        public virtual void HandleDrawingMouseMove(Point pt) { }
        public virtual void HandleDrawingMouseUp(Point pt) { }

        /// <summary>
        /// Mouse events in client coordinates while this element holds the parent's lock.
        /// </summary>
        public virtual void OnParentMouseLeftDown(int x, int y) { }
        public virtual void OnParentMouseLeftUp(int x, int y) { }
        public virtual void OnParentMouseMove(int x, int y) { }

        public void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawElement(g);
            if (Selected)
            {
                using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dot })
                {
                    Rectangle rect = Bounds;
                    rect.Inflate(lineWidth / 2 + 2, lineWidth / 2 + 2);
                    g.DrawRectangle(pen, rect);
                }
            }
        }

        protected abstract void DrawElement(Graphics g);

        /// <summary>
        /// Whether a press here picks the element: on its outline, within a few pixels.
        /// </summary>
        public abstract bool ClickableAt(int x, int y);

        protected int Tolerance { get { return lineWidth / 2 + 3; } }

        protected static double DistanceToSegment(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            double cx = a.X + t * dx - p.X, cy = a.Y + t * dy - p.Y;
            return Math.Sqrt(cx * cx + cy * cy);
        }
    }

    public class ElementsList : List<EditElement>
    {
        public void Draw(Graphics g)
        {
            foreach (EditElement element in this)
            {
                element.Draw(g);
            }
        }

        /// <summary>
        /// The topmost element under the point, or null.
        /// </summary>
        public EditElement ClickableElementAt(int x, int y)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].ClickableAt(x, y))
                {
                    return this[i];
                }
            }
            return null;
        }

        public void DeSelect()
        {
            foreach (EditElement element in this)
            {
                element.Selected = false;
            }
        }

        /// <summary>
        /// A left click selects the element under it and deselects the others.
        /// </summary>
        public void OnMouseLeftUp(int x, int y)
        {
            EditElement clicked = ClickableElementAt(x, y);
            foreach (EditElement element in this)
            {
                element.Selected = element == clicked;
            }
        }
    }
}
