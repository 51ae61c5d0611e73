/*
 * Provides the base for image filters owned by a drawable container, plus one filter that tints
 * the pixels inside a region. AbstractFilter keeps the owning container and raises PropertyChanged
 * when Invert is set. Subclasses implement Apply to paint a rectangle of a bitmap onto a Graphics.
 * BrushHighlightFilter needs its ApplyRegion assigned before Apply does anything. It clones the
 * requested rectangle and caps each channel of every pixel inside the region at the highlight
 * colour's value. It then draws the clone back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using Zenvitor.ScreenCapture.Drawing.Containers;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing.Filters
{
    [Serializable]
    public abstract class AbstractFilter : AbstractFieldHolder, IFilter
    {
        /// <summary>
        /// The event's add and remove accessors store handlers in this non-serialized field, so
        /// subscribers are never written out with the filter.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Shared with subclasses. It can be replaced through Parent after construction.
        /// </summary>
        protected DrawableContainer parent;
        private bool invert = false;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this.propertyChanged += value; }
            remove { this.propertyChanged -= value; }
        }

        public AbstractFilter(DrawableContainer parent)
        {
            this.parent = parent;
        }

        public DrawableContainer GetParent()
        {
            return parent;
        }

       
        public bool Invert
        {
            get { return this.invert; }
            set 
            { 
                this.invert = value;
                OnPropertyChanged("Invert");
            }
        }

        public DrawableContainer Parent
        {
            set
            {
                this.parent = value;
            }
            get
            {
                return this.parent;
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public abstract void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode);

        /// <summary>
        /// The part of rect that lies on a bitmap of the given size.
        /// </summary>
        protected Rectangle CreateIntersectRectangle(Size applySize, Rectangle rect)
        {
            return Rectangle.Intersect(new Rectangle(Point.Empty, applySize), rect);
        }
    }

    [Serializable]
    internal class BrushHighlightFilter : AbstractFilter
    {
        #region Members

        /// <summary>
        /// Not serialized, so it is null after deserialization until the owner assigns a new one.
        /// Apply returns at once while it is null.
        /// </summary>
        [NonSerialized] private Region applyRegion = null;
        private Color highlightColor;
        private Point imageLocationOnGraphics;

        #endregion Members

        #region Constructors

        public BrushHighlightFilter(DrawableContainer parent) : base(parent)
        {
            // Yellow is only a starting value; the owning container may overwrite it from its
            // colour field.
            this.HightlightColor = Color.Yellow;
        }

        #endregion Constructors

        #region Properties

        public Color HightlightColor
        {
            get
            {
                return highlightColor;
            }
            set
            {
                highlightColor = value;
            }
        }

        public Region ApplyRegion
        {
            get { return applyRegion; }
            set
            {
                // The filter owns its region: assigning a new one disposes the old one, so a
                // caller must not keep using a region it has replaced.
                if (applyRegion != null)
                {
                    applyRegion.Dispose();
                }

                applyRegion = value;
            }
        }

        public Point ImageLocationOnGraphics
        {
            get { return imageLocationOnGraphics; }
            set { imageLocationOnGraphics = value; }
        }

        #endregion Properties

        #region Methods

        public override void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode)
        {
            if (applyBitmap == null || this.ApplyRegion == null)
            {
                return;
            }


            // A zero-size rectangle, such as an empty clip intersection, leaves nothing to
            // process.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            using (IFastBitmap fastBitmap = FastBitmap.CreateCloneOf(applyBitmap, rect))
            {
                // Each pixel coordinate of the clone is shifted by the rectangle's location before
                // the region test.
                Point prepareOffset = rect.Location;

                for (int y = fastBitmap.Top; y < fastBitmap.Bottom; y++)
                {
                    for (int x = fastBitmap.Left; x < fastBitmap.Right; x++)
                    {
                        Point checkPoint = new Point(x, y);
                        checkPoint.Offset(prepareOffset);

                        if (this.ApplyRegion.IsVisible(checkPoint))
                        {
                            Color color = fastBitmap.GetColorAt(x, y);
                            // Taking the per-channel minimum can only darken. With yellow
                            // (255,255,0), white becomes (255,255,0) and grey (100,100,100)
                            // becomes (100,100,0); alpha is kept as it was.
                            color = Color.FromArgb(color.A, Math.Min(this.HightlightColor.R, color.R), Math.Min(this.HightlightColor.G, color.G), Math.Min(this.HightlightColor.B, color.B));
                            fastBitmap.SetColorAt(x, y, color);
                        }
                    }
                }

                // The changes were made on the clone, which is drawn over rect here.
                fastBitmap.DrawTo(graphics, rect);
            }
        }

        #endregion Methods
    }
}
