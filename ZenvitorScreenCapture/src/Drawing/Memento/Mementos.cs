using System;
using System.Collections.Generic;
using System.Drawing;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Memento
{
    /// <summary>
    /// The bounds of one or more elements before a move or resize.
    /// </summary>
    public class DrawableContainerBoundsChangeMemento : IMemento
    {
        private readonly List<DrawableContainer> containers = new List<DrawableContainer>();
        private readonly List<Rectangle> bounds = new List<Rectangle>();

        public DrawableContainerBoundsChangeMemento(DrawableContainer container) : this(new[] { container })
        {
        }

        public DrawableContainerBoundsChangeMemento(IEnumerable<DrawableContainer> containers)
        {
            foreach (DrawableContainer dc in containers)
            {
                this.containers.Add(dc);
                bounds.Add(new Rectangle(dc.Left, dc.Top, dc.Width, dc.Height));
            }
        }

        public bool Merge(IMemento otherMemento)
        {
            return otherMemento is DrawableContainerBoundsChangeMemento other && other.containers.Count == containers.Count && containers.TrueForAll(other.containers.Contains);
        }

        public IMemento Restore()
        {
            DrawableContainerBoundsChangeMemento oldState = new DrawableContainerBoundsChangeMemento(containers);
            for (int i = 0; i < containers.Count; i++)
            {
                DrawableContainer dc = containers[i];
                dc.Invalidate();
                if (dc is PathContainer)
                {
                    dc.MoveBy(bounds[i].X - dc.Left, bounds[i].Y - dc.Top);
                }
                else
                {
                    dc.ApplyBounds(bounds[i]);
                    dc.OnLocateChanged();
                }
                dc.Invalidate();
            }
            return oldState;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// An element was added: undoing removes it again.
    /// </summary>
    public class AddElementMemento : IMemento
    {
        private readonly Surface surface;
        private DrawableContainer container;

        public AddElementMemento(Surface surface, DrawableContainer container)
        {
            this.surface = surface;
            this.container = container;
        }

        public bool Merge(IMemento otherMemento)
        {
            return false;
        }

        public IMemento Restore()
        {
            surface.RemoveElement(container, false);
            DeleteElementMemento oldState = new DeleteElementMemento(surface, container);
            container = null;
            return oldState;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// An element was removed: undoing adds it back.
    /// </summary>
    public class DeleteElementMemento : IMemento
    {
        private readonly Surface surface;
        private DrawableContainer container;

        public DeleteElementMemento(Surface surface, DrawableContainer container)
        {
            this.surface = surface;
            this.container = container;
        }

        public bool Merge(IMemento otherMemento)
        {
            return false;
        }

        public IMemento Restore()
        {
            surface.AddElement(container, false);
            container.Invalidate();
            AddElementMemento oldState = new AddElementMemento(surface, container);
            container = null;
            return oldState;
        }

        public void Dispose()
        {
            container?.Dispose();
            container = null;
        }
    }

    /// <summary>
    /// The value of one field of an element before a tool bar changed it.
    /// </summary>
    public class ChangeFieldHolderMemento : IMemento
    {
        private readonly DrawableContainer container;
        private readonly FieldType fieldType;
        private readonly object oldValue;

        public ChangeFieldHolderMemento(DrawableContainer container, FieldType fieldType)
        {
            this.container = container;
            this.fieldType = fieldType;
            oldValue = container.GetFieldValue(fieldType);
        }

        public bool Merge(IMemento otherMemento)
        {
            return otherMemento is ChangeFieldHolderMemento other && other.container == container && other.fieldType == fieldType;
        }

        public IMemento Restore()
        {
            ChangeFieldHolderMemento oldState = new ChangeFieldHolderMemento(container, fieldType);
            container.SetFieldValue(fieldType, oldValue);
            container.Invalidate();
            return oldState;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The text of a text element before an edit.
    /// </summary>
    public class TextChangeMemento : IMemento
    {
        private readonly ITextContainer textContainer;
        private readonly string oldText;

        public TextChangeMemento(ITextContainer textContainer)
        {
            this.textContainer = textContainer;
            oldText = textContainer.Text;
        }

        public bool Merge(IMemento otherMemento)
        {
            return otherMemento is TextChangeMemento other && other.textContainer == textContainer;
        }

        public IMemento Restore()
        {
            TextChangeMemento oldState = new TextChangeMemento(textContainer);
            textContainer.ChangeText(oldText, false);
            (textContainer as DrawableContainer)?.Invalidate();
            return oldState;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The image and bounds of a selected part before an effect changed it.
    /// </summary>
    public class SelPartImageChangeMemento : IMemento
    {
        private readonly SelectMoveContainer container;
        private readonly Image image;
        private readonly Rectangle bounds;

        public SelPartImageChangeMemento(SelectMoveContainer container)
        {
            this.container = container;
            image = container.OriginalSelImg;
            bounds = new Rectangle(container.Left, container.Top, container.Width, container.Height);
        }

        public bool Merge(IMemento otherMemento)
        {
            return false;
        }

        public IMemento Restore()
        {
            SelPartImageChangeMemento oldState = new SelPartImageChangeMemento(container);
            container.Invalidate();
            container.ApplyBounds(bounds);
            container.OriginalSelImg = image;
            container.Invalidate();
            return oldState;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The surface's image and image rectangle before a flatten, crop, resize or effect, with the elements
    /// that change went with: those flattened into the image come back on undo.
    /// </summary>
    public class SurfaceBackgroundChangeMemento : IMemento
    {
        private Surface surface;
        private Image image;
        private readonly Rectangle imageRect;
        private readonly List<DrawableContainer> elementsToAdd = new List<DrawableContainer>();
        private readonly List<DrawableContainer> elementsToRemove = new List<DrawableContainer>();

        public SurfaceBackgroundChangeMemento(Surface surface) : this(surface, null)
        {
        }

        public SurfaceBackgroundChangeMemento(Surface surface, IEnumerable<IDrawableContainer> flattenedElements)
        {
            this.surface = surface;
            image = surface.Image;
            imageRect = surface.ImageRectangle;
            if (flattenedElements != null)
            {
                foreach (IDrawableContainer element in flattenedElements)
                {
                    if (element is DrawableContainer dc)
                    {
                        elementsToAdd.Add(dc);
                    }
                }
            }
        }

        public bool Merge(IMemento otherMemento)
        {
            return false;
        }

        public IMemento Restore()
        {
            SurfaceBackgroundChangeMemento oldState = new SurfaceBackgroundChangeMemento(surface);
            oldState.elementsToAdd.AddRange(elementsToRemove);
            oldState.elementsToRemove.AddRange(elementsToAdd);
            surface.UndoImageChange(image, Point.Empty, imageRect);
            foreach (DrawableContainer dc in elementsToRemove)
            {
                surface.RemoveElement(dc, false);
            }
            foreach (DrawableContainer dc in elementsToAdd)
            {
                surface.AddElement(dc, false);
            }
            image = null;
            return oldState;
        }

        public void Dispose()
        {
            if (image != null && surface != null && !ReferenceEquals(image, surface.Image) && !ReferenceEquals(image, surface.OriginalImage))
            {
                image.Dispose();
            }
            image = null;
            surface = null;
        }
    }
}
