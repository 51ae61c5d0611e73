/*
 * Tool strip label that draws a palette of color swatches next to a larger indicator showing the
 * selected color. Mouse moves record the pointer position and which swatch lies under it, and a
 * click acts on that stored position. Clicking a swatch selects its color; clicking the indicator
 * opens a color dialog, with BeginChoosingCustomColor raised before it and EndChoosingCustomColor
 * after. Each change of SelectedColor repaints the indicator and raises PropertyChanged. Swatch
 * geometry is fixed in pixels, and the item size is forced to 230 by 32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripColorBox : ToolStripLabel, INotifyPropertyChanged
    {
        /// <summary>
        /// These events start with empty handlers, so they can be raised without null checks.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public event EventHandler BeginChoosingCustomColor = delegate { };
        public event EventHandler EndChoosingCustomColor = delegate { };

        private const int WIDTH = 230;
        private const int HEIGHT = 32;

        private static Pen notCurRectBorderPen = new Pen(Color.FromArgb(255, 170, 170, 170));
        private static Pen curRectBorderPen = Pens.White;
        private static Pen colorIndicatorBorderPen = Pens.White;


        /// <summary>
        /// Maps each swatch rectangle, in item coordinates, to its color. LoadColors fills it once
        /// in the constructor; both painting and hit testing read it.
        /// </summary>
        private Dictionary<Rectangle, Color> colorRects = new Dictionary<Rectangle, Color>();
        /// <summary>
        /// Last pointer position in item coordinates, written by OnMouseMove and read by OnClick.
        /// </summary>
        private Point currentMousePos = Point.Empty;
        /// <summary>
        /// The swatch under the pointer, or Rectangle.Empty when there is none. It decides where
        /// the highlight border is drawn.
        /// </summary>
        private Rectangle currentRect = Rectangle.Empty;

        /// <summary>
        /// The selected-color indicator lies left of the first swatch column at x = 35, so the
        /// swatch and indicator hit tests in OnClick never both match.
        /// </summary>
        private Rectangle colorIndicatorRect = new Rectangle(4, 4, 24, 24);

        private Color selectedColor = Color.White;

        public override Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // Any requested size is ignored; the item always takes 230 by 32.
                base.Size = new Size(WIDTH, HEIGHT);
            }
        }

        /// <summary>
        /// Gets or sets the color of selected color indicator.
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                return selectedColor;
            }
            set
            {
                // Assigning the current color does nothing, so there is no repaint and no
                // notification.
                if (selectedColor != value)
                {
                    selectedColor = value;
                    OnSelectedColorChangled();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether user can pick from screen.
        /// </summary>
        [DefaultValue(true)]
        public bool PickColorEnabled
        {
            get;
            set;
        }

        private System.ComponentModel.IContainer components;

        public ToolStripColorBox()
            : base()
        {
            InitializeComponent();

            LoadColors();

            // Red differs from the White field default, so the setter runs and raises
            // PropertyChanged while the object is being constructed.
            SelectedColor = Color.Red;

            PickColorEnabled = true; 
        }


        protected override void OnClick(EventArgs e)
        {
            // Uses the position stored by the last mouse move, not the click event's arguments.
            foreach (Rectangle rect in colorRects.Keys)
            {
                if (rect.Contains(currentMousePos))
                {
                    SelectedColor = colorRects[rect];
                    break;
                }
            }

            if (colorIndicatorRect.Contains(currentMousePos))
            {
                this.BeginChoosingCustomColor(this, EventArgs.Empty);
                // GetColorFromDialog returns the old color on cancel, so a cancelled dialog leaves
                // SelectedColor unchanged and raises no PropertyChanged.
                SelectedColor = GetColorFromDialog(SelectedColor);
                this.EndChoosingCustomColor(this, EventArgs.Empty);
            }

            base.OnClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Read from the pointer: Mono's ToolStrip hands its items the strip's coordinates, not the item's.
            currentMousePos = Point.Subtract(Owner.PointToClient(Control.MousePosition), new Size(Bounds.Location));
            Rectangle rectOld = currentRect;

            bool inRect = false;
            foreach (Rectangle rect in colorRects.Keys)
            {
                if (rect.Contains(currentMousePos))
                {
                    currentRect = rect;
                    inRect = true;
                    break;
                }
            }
            if (!inRect)
            {
                currentRect = Rectangle.Empty;
            }

            // Repaints only when the highlighted swatch changes, not on every mouse move.
            if (currentRect != rectOld)
            {
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            currentRect = Rectangle.Empty;
            
            Invalidate();

            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draw colors
            DrawColors(e.Graphics);


            // draw color box
            using (SolidBrush brush = new SolidBrush(selectedColor))
            {
                // The outline spans X - 1 to X + Width, so it sits one pixel outside the fill on
                // every side.
                e.Graphics.DrawRectangle(colorIndicatorBorderPen, 
                    new Rectangle(colorIndicatorRect.X - 1, colorIndicatorRect.Y - 1, colorIndicatorRect.Width + 1, colorIndicatorRect.Height + 1));
                e.Graphics.FillRectangle(brush, colorIndicatorRect);
            }

            // draw border of current rect
            if (currentRect != Rectangle.Empty)
            {
                Rectangle curRect = new Rectangle(currentRect.Left - 1, currentRect.Top - 1, currentRect.Width + 1, currentRect.Height + 1);
                e.Graphics.DrawRectangle(curRectBorderPen, curRect);
            }
        }


        private void DrawColors(Graphics g)
        {
            if (colorRects != null)
            {
                foreach (var pair in colorRects)
                {
                    Rectangle rect = pair.Key;

                    using (SolidBrush brush = new SolidBrush(pair.Value))
                    {
                        g.DrawRectangle(notCurRectBorderPen, 
                            new Rectangle(rect.X - 1, rect.Y - 1, rect.Width + 1, rect.Height + 1));
                        g.FillRectangle(brush, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Lays out 26 swatches, each 11x11, in 13 columns of two rows at y = 3 and y = 18, with
        /// columns 15 pixels apart starting at x = 35. Black and white fill the first column. Every
        /// combination of 0, 128 and 255 then adds a color, except the three grays whose channels
        /// all match, giving 24 more.
        /// </summary>
        private void LoadColors()
        {
            int left = 35;
            int top = 3;
            int bottom = 18;

            Size colorRectSize = new Size(11, 11);

            // Add black and white
            colorRects.Add(new Rectangle(left, top, colorRectSize.Width, colorRectSize.Height), Color.Black);
            colorRects.Add(new Rectangle(left, bottom, colorRectSize.Width, colorRectSize.Height), Color.White);

            int colorCount = colorRects.Count;
            int[] values = new int[] { 0, 128, 255 };

            // Add other colors
            foreach (int r in values)
            {
                foreach (int g in values)
                {
                    foreach (int b in values)
                    {
                        if (r == g && g == b)
                        {
                            continue;
                        }

                        // Swatch n goes to column n / 2, and to the top row when n is even or the
                        // bottom row when odd. For example, the first generated color (0, 0, 128)
                        // is n = 2, giving x = 35 + 1 * 15 = 50 and y = 3. The last, n = 25, lands
                        // at x = 215, y = 18, ending at 226, inside the 230 width.
                        int left_l = left + (((colorCount % 2 == 0) ? colorCount / 2 : (colorCount - 1) / 2) * (bottom - top));
                        int top_b = colorCount % 2 == 0 ? top : bottom;

                        colorRects.Add(new Rectangle(left_l, top_b, colorRectSize.Width, colorRectSize.Height),
                            Color.FromArgb(r, g, b));

                        colorCount++;
                    }
                }
            }
        }

        // Call out color dialog to pick custom color
        private Color GetColorFromDialog(Color oldColor)
        {
            using (ColorPaletteForm palette = new ColorPaletteForm())
            {
                palette.Color = oldColor;
                palette.StartPosition = FormStartPosition.CenterScreen;
                // The dialog opens on the current color and receives PickColorEnabled as its
                // EnablePicker setting.
                palette.EnablePicker = PickColorEnabled;
                if (palette.ShowDialog() == DialogResult.OK)
                {
                    return palette.Color;
                }
            }

            return oldColor;
        }

        private void OnSelectedColorChangled()
        {
            // Only the indicator area is invalidated, since the swatches do not depend on the
            // selection.
            this.Invalidate(colorIndicatorRect);

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("SelectedColor"));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
