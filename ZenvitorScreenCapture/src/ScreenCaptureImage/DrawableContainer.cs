using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCapture.Drawing.Filters;
using Zenvitor.ScreenCapture.Memento;

namespace Zenvitor.ScreenCaptureImage
{
    public interface IDrawableContainer : IDisposable
    {
        Rectangle Bounds { get; }
        bool Selected { get; set; }
    }

    public interface ITextContainer
    {
        string Text { get; set; }
        void ChangeText(string newText, bool allowUndoable);
    }

    public interface IFilter : INotifyPropertyChanged
    {
        DrawableContainer Parent { get; set; }
        bool Invert { get; set; }
        void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode);
    }

    /// <summary>
    /// An element drawn on a surface: its bounds (in surface coordinates), fields, filters, selection and the
    /// eight grippers that resize it. Coordinates may have a negative width or height while being drawn.
    /// </summary>
    [Serializable]
    public abstract class DrawableContainer : AbstractFieldHolder, IDrawableContainer, INotifyPropertyChanged
    {
        private static readonly Pen selectionPen = new Pen(Color.FromArgb(84, 170, 212)) { DashStyle = DashStyle.Dash };

        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        [NonSerialized]
        protected Surface parent;

        [NonSerialized]
        protected Gripper[] grippers;

        protected Rectangle boundsBeforeResize = Rectangle.Empty;

        private int left, top, width, height;
        private bool selected;
        private readonly List<AbstractFilter> filters = new List<AbstractFilter>();

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        protected DrawableContainer()
        {
            ShowScale = 100f;
            EnableGrippers = true;
            CanMove = CanCopy = CanRotate = true;
            Status = EditStatus.IDLE;
        }

        protected DrawableContainer(Surface parent) : this()
        {
            this.parent = parent;
            if (parent != null)
            {
                ShowScale = parent.ShowScale;
            }
            InitGrippers();
        }

        public Surface Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public int Left { get { return left; } set { if (left != value) { left = value; OnPropertyChanged("Left"); } } }
        public int Top { get { return top; } set { if (top != value) { top = value; OnPropertyChanged("Top"); } } }
        public int Width { get { return width; } set { if (width != value) { width = value; OnPropertyChanged("Width"); } } }
        public int Height { get { return height; } set { if (height != value) { height = value; OnPropertyChanged("Height"); } } }

        public Point Location => new Point(left, top);

        public Size Size => new Size(width, height);

        /// <summary>
        /// The normalized bounds, whatever direction the element was drawn in.
        /// </summary>
        public Rectangle Bounds => GuiRectangle.GetGuiRectangle(left, top, width, height);

        /// <summary>
        /// The area painting may touch: the bounds with room for the line, grippers and border.
        /// </summary>
        public virtual Rectangle DrawingBounds
        {
            get
            {
                Rectangle rect = Bounds;
                int grow = (int)Math.Ceiling(HasField(FieldType.LINE_THICKNESS) ? GetFieldValueAsFloat(FieldType.LINE_THICKNESS) : 0) + Gripper.SIDE_LENGTH + 2;
                rect.Inflate(grow, grow);
                return rect;
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    if (selected)
                    {
                        ShowGrippers();
                    }
                    else
                    {
                        HideGrippers();
                    }
                    Invalidate();
                    OnPropertyChanged("Selected");
                }
            }
        }

        public EditStatus Status { get; set; }

        /// <summary>Zoom of the surface in percent when the element was last scaled.</summary>
        public float ShowScale { get; set; }

        public bool EnableGrippers { get; set; }
        public bool HideSelectionBorder { get; set; }
        public bool DrawOnClick { get; set; }
        public bool AutoSize { get; set; }
        public bool CanMove { get; set; }
        public bool CanCopy { get; set; }
        public bool CanRotate { get; set; }
        public bool CanDrawOutsideCanvas { get; set; }

        /// <summary>An element that is merged into the image as soon as it is drawn.</summary>
        public bool AutoFlatten { get; set; }

        protected virtual Color SelectionBorderColor => selectionPen.Color;

        public List<AbstractFilter> Filters => filters;

        public void AddFilter(AbstractFilter filter)
        {
            filter.Parent = this;
            filter.PropertyChanged += FilterPropertyChanged;
            filters.Add(filter);
        }

        public void RemoveFilter(AbstractFilter filter)
        {
            filter.PropertyChanged -= FilterPropertyChanged;
            filters.Remove(filter);
        }

        public void Add(AbstractFilter filter)
        {
            AddFilter(filter);
        }

        public void Remove(AbstractFilter filter)
        {
            RemoveFilter(filter);
        }

        private void FilterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        public virtual bool HasFilters => filters.Count > 0;

        #region grippers
        private void InitGrippers()
        {
            grippers = new Gripper[8];
            for (int i = 0; i < grippers.Length; i++)
            {
                Gripper gripper = new Gripper { Pos = i, Parent = parent, Visible = false };
                gripper.Cursor = i == 0 || i == 4 ? Cursors.SizeNWSE : i == 2 || i == 6 ? Cursors.SizeNESW : i % 4 == 1 ? Cursors.SizeNS : Cursors.SizeWE;
                gripper.MouseDown += GripperMouseDown;
                gripper.MouseMove += GripperMouseMove;
                gripper.MouseUp += GripperMouseUp;
                grippers[i] = gripper;
            }
        }

        public void SetGrippersStyle(Gripper.Style style)
        {
            if (grippers != null)
            {
                foreach (Gripper gripper in grippers)
                {
                    gripper.ShowStyle = style;
                }
            }
        }

        public void ShowGrippers()
        {
            SetGrippersVisible(EnableGrippers);
        }

        public void HideGrippers()
        {
            SetGrippersVisible(false);
        }

        public void DisableAllGrippers()
        {
            SetGrippersVisible(false);
        }

        private void SetGrippersVisible(bool visible)
        {
            if (grippers != null)
            {
                foreach (Gripper gripper in grippers)
                {
                    gripper.Visible = visible;
                }
            }
        }

        private void UpdateGrippers()
        {
            if (grippers == null)
            {
                return;
            }
            Rectangle rect = Bounds;
            int half = Gripper.SIDE_LENGTH / 2;
            int[] xs = { rect.Left, rect.Left + rect.Width / 2, rect.Right };
            int[] ys = { rect.Top, rect.Top + rect.Height / 2, rect.Bottom };
            int[,] cells = { { 0, 0 }, { 1, 0 }, { 2, 0 }, { 2, 1 }, { 2, 2 }, { 1, 2 }, { 0, 2 }, { 0, 1 } };
            for (int i = 0; i < grippers.Length; i++)
            {
                grippers[i].Left = xs[cells[i, 0]] - half;
                grippers[i].Top = ys[cells[i, 1]] - half;
            }
        }

        /// <summary>
        /// Starts a resize when the press is on a visible gripper of this element.
        /// </summary>
        public bool CheckGrippersMouseDown(MouseEventArgs e)
        {
            if (grippers == null || !selected || !EnableGrippers)
            {
                return false;
            }
            foreach (Gripper gripper in grippers)
            {
                if (gripper.Visible && gripper.CheckMouseDown(e))
                {
                    return true;
                }
            }
            return false;
        }

        public Gripper GripperAt(Point pt)
        {
            if (grippers != null && selected && EnableGrippers)
            {
                foreach (Gripper gripper in grippers)
                {
                    if (gripper.Visible && gripper.Enabled && gripper.Contains(pt))
                    {
                        return gripper;
                    }
                }
            }
            return null;
        }

        private void GripperMouseDown(object sender, MouseEventArgs e)
        {
            boundsBeforeResize = new Rectangle(left, top, width, height);
            parent?.MakeUndoable(new DrawableContainerBoundsChangeMemento(this), false);
            Status = EditStatus.RESIZING;
        }

        private void GripperMouseMove(object sender, MouseEventArgs e)
        {
            Gripper gripper = (Gripper)sender;
            int x = gripper.Left + e.X + Gripper.SIDE_LENGTH / 2;
            int y = gripper.Top + e.Y + Gripper.SIDE_LENGTH / 2;
            RectangleF before = GuiRectangle.GetGuiRectangle(boundsBeforeResize.X, boundsBeforeResize.Y, boundsBeforeResize.Width, boundsBeforeResize.Height);
            RectangleF after = before;
            if (gripper.IsLeft) { after.Width = before.Right - x; after.X = x; }
            if (gripper.IsRight) { after.Width = x - before.Left; }
            if (gripper.IsTop) { after.Height = before.Bottom - y; after.Y = y; }
            if (gripper.IsBottom) { after.Height = y - before.Top; }
            OnResizingBounds(gripper, before, ref after);
            Invalidate();
            ApplyBounds(after);
            Invalidate();
        }

        private void GripperMouseUp(object sender, MouseEventArgs e)
        {
            Status = EditStatus.IDLE;
            boundsBeforeResize = new Rectangle(left, top, width, height);
            Invalidate();
        }

        /// <summary>
        /// Lets an element adjust the bounds a gripper drag gives, before they are applied.
        /// </summary>
        protected virtual void OnResizingBounds(Gripper gr, RectangleF boundsBeforeResize, ref RectangleF boundsAfterResize)
        {
        }
        #endregion

        public virtual void ApplyBounds(RectangleF newBounds)
        {
            Left = (int)Math.Round(newBounds.Left);
            Top = (int)Math.Round(newBounds.Top);
            Width = (int)Math.Round(newBounds.Width);
            Height = (int)Math.Round(newBounds.Height);
        }

        /// <summary>Called after the element's bounds changed.</summary>
        public virtual void OnLocateChanged()
        {
        }

        public virtual void MoveBy(int dx, int dy)
        {
            Left += dx;
            Top += dy;
            OnLocateChanged();
        }

        /// <summary>Called when the surface moves its canvas, so elements that keep their own rectangles follow it.</summary>
        public virtual void OnParentCanvasUpdateLocate(int xoffset, int yoffset)
        {
        }

        /// <summary>Scales the element when the surface's zoom changes.</summary>
        public virtual void ChangedShowScale(float newScale, Point oldCanvasLocation, Point newCanvasLocation)
        {
            float k = newScale / ShowScale;
            Left = (int)((Left - oldCanvasLocation.X) * k) + newCanvasLocation.X;
            Top = (int)((Top - oldCanvasLocation.Y) * k) + newCanvasLocation.Y;
            Width = (int)(Width * k);
            Height = (int)(Height * k);
            ShowScale = newScale;
            OnLocateChanged();
        }

        public bool Contains(int x, int y)
        {
            return Bounds.Contains(x, y);
        }

        public virtual bool ClickableAt(int x, int y)
        {
            Rectangle rect = Bounds;
            rect.Inflate(3, 3);
            return rect.Contains(x, y);
        }

        public virtual bool InitContent()
        {
            return true;
        }

        #region drawing with the mouse
        public virtual bool HandleMouseDown(int x, int y)
        {
            Left = boundsBeforeResize.X = x;
            Top = boundsBeforeResize.Y = y;
            return true;
        }

        public virtual bool HandleMouseMove(int x, int y)
        {
            Invalidate();
            Width = x - Left;
            Height = y - Top;
            OnLocateChanged();
            Invalidate();
            return true;
        }

        public virtual void HandleMouseUp(int x, int y)
        {
            Status = EditStatus.IDLE;
        }
        #endregion

        #region events passed on by the surface
        public virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
        }

        public virtual void OnClick(MouseEventArgs e)
        {
        }

        public virtual void OnDoubleClick()
        {
        }

        /// <summary>Called just before the surface removes the element.</summary>
        public virtual void OnParentRemovingSelf()
        {
        }
        #endregion

        #region painting
        /// <summary>
        /// Applies the filters to the part of bmp under the element, then draws the element and, when it is
        /// selected on screen, its grippers.
        /// </summary>
        public virtual void DrawContent(Graphics graphics, Bitmap bmp, RenderMode renderMode, Rectangle clipRectangle)
        {
            if (filters.Count > 0 && bmp != null)
            {
                Rectangle drawingRect = Bounds;
                drawingRect.Intersect(clipRectangle);
                if (drawingRect.Width > 0 && drawingRect.Height > 0)
                {
                    foreach (AbstractFilter filter in filters.ToArray())
                    {
                        filter.Apply(graphics, bmp, drawingRect, renderMode);
                    }
                }
            }
            Draw(graphics, bmp, renderMode);
            if (renderMode == RenderMode.EDIT && selected && Status != EditStatus.UNDRAWN && grippers != null)
            {
                UpdateGrippers();
                foreach (Gripper gripper in grippers)
                {
                    gripper.Draw(graphics);
                }
            }
        }

        public virtual void Draw(Graphics graphics, Bitmap bmp, RenderMode renderMode)
        {
            Draw(graphics, renderMode);
        }

        public virtual void Draw(Graphics graphics, RenderMode renderMode)
        {
        }

        public void DrawSelectionBorder(Graphics graphics)
        {
            DrawSelectionBorder(graphics, Bounds);
        }

        public void DrawSelectionBorder(Graphics graphics, Rectangle rect)
        {
            if (HideSelectionBorder)
            {
                return;
            }
            using (Pen pen = new Pen(SelectionBorderColor) { DashStyle = DashStyle.Dash })
            {
                graphics.DrawRectangle(pen, rect);
            }
        }

        public virtual void Invalidate()
        {
            parent?.Invalidate(DrawingBounds);
        }
        #endregion

        /// <summary>
        /// Copies bounds and field values from another element of the same kind (duplicate and paste).
        /// </summary>
        public virtual void CloneData(object srcObj)
        {
            DrawableContainer src = srcObj as DrawableContainer;
            if (src == null)
            {
                return;
            }
            left = src.left;
            top = src.top;
            width = src.width;
            height = src.height;
            ShowScale = src.ShowScale;
            foreach (Field field in src.GetFields())
            {
                AddField(GetType(), field.FieldType, field.Value, field.Aggregated);
            }
            OnLocateChanged();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected static int Round(float f)
        {
            return (int)Math.Round(f);
        }

        protected static int round(float f)
        {
            return Round(f);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
