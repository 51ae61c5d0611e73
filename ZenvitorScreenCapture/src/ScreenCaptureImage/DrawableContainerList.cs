using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Memento;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// The elements of a surface (or a selection of them), in drawing order.
    /// </summary>
    [Serializable]
    public class DrawableContainerList : List<IDrawableContainer>
    {
        public DrawableContainerList()
        {
        }

        public DrawableContainerList(IEnumerable<IDrawableContainer> elements) : base(elements)
        {
        }

        private IEnumerable<DrawableContainer> Containers
        {
            get
            {
                foreach (IDrawableContainer element in ToArray())
                {
                    if (element is DrawableContainer dc)
                    {
                        yield return dc;
                    }
                }
            }
        }

        public EditStatus Status
        {
            set
            {
                foreach (DrawableContainer dc in Containers)
                {
                    dc.Status = value;
                }
            }
        }

        public void Draw(Graphics graphics, Bitmap bitmap, RenderMode renderMode, Rectangle clipRectangle)
        {
            foreach (DrawableContainer dc in Containers)
            {
                if (dc.DrawingBounds.IntersectsWith(clipRectangle))
                {
                    dc.DrawContent(graphics, bitmap, renderMode, clipRectangle);
                }
            }
        }

        /// <summary>
        /// The top-most element that can be clicked at the point.
        /// </summary>
        public IDrawableContainer ClickableElementAt(int x, int y)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i] is DrawableContainer dc && dc.ClickableAt(x, y))
                {
                    return dc;
                }
            }
            return null;
        }

        public bool HasField(FieldType fieldType)
        {
            foreach (DrawableContainer dc in Containers)
            {
                if (dc.HasField(fieldType))
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasIntersectingFilters(Rectangle clipRectangle)
        {
            foreach (DrawableContainer dc in Containers)
            {
                if (dc.HasFilters && dc.DrawingBounds.IntersectsWith(clipRectangle))
                {
                    return true;
                }
            }
            return false;
        }

        public void MoveBy(int dx, int dy)
        {
            foreach (DrawableContainer dc in Containers)
            {
                if (dc.CanMove)
                {
                    dc.Invalidate();
                    dc.MoveBy(dx, dy);
                    dc.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the elements so that the first one's top-left corner lands on the point.
        /// </summary>
        public void MoveOnSpecialPoint(Point point)
        {
            foreach (DrawableContainer dc in Containers)
            {
                MoveBy(point.X - dc.Left, point.Y - dc.Top);
                return;
            }
        }

        public void MakeBoundsChangeUndoable(bool allowMerge)
        {
            foreach (DrawableContainer dc in Containers)
            {
                dc.Parent?.MakeUndoable(new DrawableContainerBoundsChangeMemento(dc), allowMerge);
            }
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            foreach (DrawableContainer dc in Containers)
            {
                dc.OnMouseDown(e);
            }
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            foreach (DrawableContainer dc in Containers)
            {
                dc.OnMouseUp(e);
            }
        }

        public void Invalidate()
        {
            foreach (DrawableContainer dc in Containers)
            {
                dc.Invalidate();
            }
        }
    }
}
