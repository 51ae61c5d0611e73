/*
 * Draws numbered or lettered step markers. All markers share static counters: one for numbers, one
 * for uppercase letters and one for lowercase letters. The STEP_INDEX field picks which counter a
 * marker uses: 1 for uppercase, 2 for lowercase, anything else for numbers. Building a marker
 * normally advances its counter and takes the new value as its label (indexStr). The NumberChange,
 * UpperChange and LowerChange flags make the next marker or type change reuse the current value
 * instead; the constructor then clears them. Whenever a counter changes, CurIndexChaned is raised.
 * Font-size changes resize the marker about its centre.
 */
using System;
using System.Linq;
using Zenvitor.ScreenCaptureImage;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCapture.Drawing
{
    public class StepContainer : DrawableContainer
    {
        /// <summary>
        /// Raised with a null sender whenever any of the three counters takes a different value;
        /// assigning the same value raises nothing.
        /// </summary>
        public static event EventHandler CurIndexChaned = delegate { };

        public static bool NumberChange { get; set; }
        public static bool UpperChange { get; set; }
        public static bool LowerChange { get; set; }
        public static bool ChangeFontSize { get; set; }
        public static int CurNumberIndex
        {
            get { return curNumberIndex; }
            private set
            {
                if (curNumberIndex != value)
                {
                    curNumberIndex = value;
                    CurIndexChaned(null, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The value before the current number, but never below 0: current 5 gives 4, current 0
        /// gives 0.
        /// </summary>
        public static int LatestNumberIndex
        {
            get
            {
                if (CurNumberIndex > 0) return CurNumberIndex - 1;
                else return 0;
            }
        }
        public static char CurLowerCharIndex
        {
            get { return curLowerCharIndex; }
            private set
            {
                if (curLowerCharIndex != value)
                {
                    curLowerCharIndex = value;
                    CurIndexChaned(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The letter before the current one. At 'a' it gives 'z' only after the counter has
        /// wrapped past 'z' once, and 'a' otherwise.
        /// </summary>
        public static char LatestLowerCharIndex
        {
            get
            {
                if (CurLowerCharIndex > 'a') return (char)(CurLowerCharIndex - 1);
                if (!lowerLooped) return 'a';
                else return 'z';
            }
        }
        /// <summary>
        /// The step type last chosen through a STEP_INDEX change; ResetIndex decides which counter
        /// to reset from this value.
        /// </summary>
        public static int IndexType { get; set; }
        /// <summary>
        /// Set the first time a letter counter wraps from 'Z' or 'z' back to the start, and never
        /// cleared in this class.
        /// </summary>
        private static bool upperLooped = false;
        private static bool lowerLooped = false;
        /// <summary>
        /// Side of a new marker in pixels: 40 scaled for DPI on the X axis.
        /// </summary>
        private static readonly int defaultSizeLen = DpiProcessor.GetScaledValue(40, ScaleXY.X);
        /// <summary>
        /// The number counter starts at 0, so the first numbered marker advances it to 1 and shows
        /// "1".
        /// </summary>
        private static int curNumberIndex = 0;
        private static char curLowerCharIndex = 'a';
        private static char curUpperCharIndex = 'A';

        public static char CurUpperCharIndex
        {
            get { return curUpperCharIndex; }
            private set
            {
                if (curUpperCharIndex != value)
                {
                    curUpperCharIndex = value;
                    CurIndexChaned(null, EventArgs.Empty);
                }
            }
        }
        public static char LatestUpperCharIndex
        {
            get
            {
                if (CurUpperCharIndex > 'A') return (char)(CurUpperCharIndex - 1);
                if (!upperLooped) return 'A';
                else return 'Z';
            }
        }

        public static StepContainer UndrawnInstance { get; set; }

        /// <summary>
        /// Pixels of marker side per font point. At 100% DPI it is 40 / 18, about 2.22, so font
        /// size 18 matches the initial side.
        /// </summary>
        private readonly float lenRatio = defaultSizeLen / 18f;
        /// <summary>
        /// Starts at 18 to match the initial Width of defaultSizeLen, which equals lenRatio * 18.
        /// </summary>
        private int lastFontSize = 18;
        readonly Color defaultColor = Color.FromArgb(204, 248, 64, 62);
        private string indexStr = "";

        private static SizeF defaultSize = new SizeF(defaultSizeLen, defaultSizeLen);

        /// <summary>
        /// Shared by every marker, so the label is drawn unwrapped, unclipped and centred both
        /// ways.
        /// </summary>
        private static StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        static StepContainer()
        {
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// The nested checks advance the counter unless the change flag for this marker's own type
        /// is set. For example, with NumberChange set and STEP_INDEX 0, the number is not advanced
        /// and the marker shows the current number. The flags are cleared afterwards, so they
        /// affect only one new marker.
        /// </summary>
        public StepContainer(Surface parent) : base(parent)
        {
            DrawOnClick = true;
            this.AddField(GetType(), FieldType.LINE_COLOR, Color.White, false);
            this.AddField(GetType(), FieldType.FILL_COLOR, defaultColor, false);
            this.AddField(GetType(), FieldType.OPACITY, 100, true);
            this.AddField(GetType(), FieldType.STEP_INDEX, 0, true);
            this.AddField(GetType(), FieldType.STEP_SHAPE, 0, true);
            this.AddField(GetType(), FieldType.FONT_SIZE, 16.0f, false);
            Initialize();
            if (!NumberChange || GetFieldValueAsInt(FieldType.STEP_INDEX) != 0)
            {
                if (!UpperChange || GetFieldValueAsInt(FieldType.STEP_INDEX) != 1)
                {
                    if (!LowerChange || GetFieldValueAsInt(FieldType.STEP_INDEX) != 2)
                    {
                        IncreaseIndex(GetFieldValueAsInt(FieldType.STEP_INDEX));
                    }
                }
            }
            UpdateMyIndex();
            NumberChange = false;
            UpperChange = false;
            LowerChange = false;
            Height = Width = defaultSizeLen;
            // This marker is recorded as not yet drawn until its first Draw call clears it.
            UndrawnInstance = this;
        }
        /// <summary>
        /// Only hooks the field-change handler. It adds no fields, does not touch the counters and
        /// sets no size.
        /// </summary>
        public StepContainer()
        {
            Initialize();
        }

        /// <summary>
        /// Zero and negative values are ignored.
        /// </summary>
        public static void SetCurNumberIndex(int i)
        {
            if (i > 0)
            {
                CurNumberIndex = i;
            }
        }

        /// <summary>
        /// indexType 1 accepts only 'A'..'Z' and indexType 2 only 'a'..'z'; any other character or
        /// type leaves the counters as they are.
        /// </summary>
        public static void SetCurCharIndex(char c, int indexType)
        {
            if (indexType == 1)
                if (c >= 'A' && c <= 'Z') CurUpperCharIndex = c;
                else return;
            if (indexType == 2)
                if (c >= 'a' && c <= 'z') CurLowerCharIndex = c;
                else return;
        }

        public static void DecreaseIndex(StepContainer sc)
        {
            if (sc != null)
            {
                DecreaseIndex(sc.GetFieldValueAsInt(FieldType.STEP_INDEX));
            }
        }

        /// <summary>
        /// Letters wrap after 'Z' and 'z' back to 'A' and 'a'. Numbers only increase.
        /// </summary>
        public static void IncreaseIndex(int indexType)
        {
            switch (indexType)
            {
                case 1:
                    if (CurUpperCharIndex < 'Z') CurUpperCharIndex = (char)(CurUpperCharIndex + 1);
                    else
                    {
                        CurUpperCharIndex = 'A';
                        upperLooped = true;
                    }
                    break;
                case 2:
                    if (CurLowerCharIndex < 'z') CurLowerCharIndex = (char)(CurLowerCharIndex + 1);
                    else
                    {
                        CurLowerCharIndex = 'a';
                        lowerLooped = true;
                    }
                    break;
                default:
                    CurNumberIndex++;
                    break;
            }
        }

        /// <summary>
        /// Never goes below 'A', 'a' or 1, and does not undo a wrap.
        /// </summary>
        public static void DecreaseIndex(int indexType)
        {
            switch (indexType)
            {
                case 1:
                    if (CurUpperCharIndex > 'A') CurUpperCharIndex = (char)(CurUpperCharIndex - 1);
                    break;
                case 2:
                    if (CurLowerCharIndex > 'a') CurLowerCharIndex = (char)(CurLowerCharIndex - 1);
                    break;
                default:
                    if (CurNumberIndex > 1) CurNumberIndex--;
                    break;
            }
        }

        /// <summary>
        /// Resets the counter picked by the static IndexType. With mode true the counter is set one
        /// step before its start (0, '@' before 'A', '`' before 'a'), so the next IncreaseIndex
        /// yields 1, 'A' or 'a'. With mode false it is set to the start itself.
        /// </summary>
        public static void ResetIndex(bool mode = false, int indexType = 3)
        {
            switch (IndexType)
            {
                case 0:
                    CurNumberIndex = mode ? 0 : 1;
                    break;
                case 1:
                    CurUpperCharIndex = mode ? '@' : 'A';
                    break;
                case 2:
                    CurLowerCharIndex = mode ? '`' : 'a';
                    break;
                default:
                    break;
            }
            defaultSize = new SizeF(defaultSizeLen, defaultSizeLen);
        }

        /// <summary>
        /// The first draw clears UndrawnInstance if it still points at this marker.
        /// </summary>
        public override void Draw(Graphics graphics, Bitmap bmp, RenderMode rm)
        {
            if (UndrawnInstance == this)
            {
                UndrawnInstance = null;
            }

            GraphicsContainer container = graphics.BeginContainer();
            try
            {
                SetDrawingProperties(graphics);
                int fSize = GetFieldValueAsInt(FieldType.FONT_SIZE);

                Rectangle rect2 = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
                Color fillColor = GetFieldValueAsColor(FieldType.FILL_COLOR);
                int opacity = GetFieldValueAsInt(FieldType.OPACITY);

                if (opacity > 0)
                {
                    // Opacity is a 0–100 percentage turned into alpha by integer arithmetic: 50
                    // gives 255 * 50 / 100 = 127. Values above 100 count as 100.
                    using (Brush brush = new SolidBrush(Color.FromArgb(255*Math.Min(opacity, 100)/100, fillColor.R, fillColor.G, fillColor.B)))
                    {
                        if (GetFieldValueAsInt(FieldType.STEP_SHAPE) == 0)
                        {
                            // Shape 0 is a circle: a white ellipse one pixel larger on each side
                            // is painted first, so the coloured ellipse gets a white rim.
                            Rectangle rect1 = rect2;
                            rect1.Inflate(1, 1);
                            graphics.FillEllipse(Brushes.White, rect1);
                            graphics.FillEllipse(brush, rect2);
                        }
                        else
                            graphics.FillRectangle(brush, rect2);
                    }
                }
                Color lineColor = GetFieldValueAsColor(FieldType.LINE_COLOR);

                // The label uses the same opacity as the fill, so at opacity 0 the text is fully
                // transparent as well.
                using (Brush brush = new SolidBrush(Color.FromArgb(255 * Math.Min(opacity, 100) / 100, lineColor.R, lineColor.G, lineColor.B)))
                {
                    // No label is drawn when the marker is 4 pixels high or less.
                    if (rect2.Height > 4)
                    {
                        using (Font font = new Font(SystemFonts.CaptionFont.FontFamily, fSize, FontStyle.Regular, GraphicsUnit.Point))
                        {
                            SizeF textSize = graphics.MeasureString(indexStr, font);
                            // The measured text is centred in the marker and moved down by one
                            // pixel.
                            RectangleF textPos = new RectangleF(rect2.X + rect2.Width / 2 - textSize.Width / 2, rect2.Y + rect2.Height / 2 - textSize.Height / 2 + 1, textSize.Width, textSize.Height);
                            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            graphics.DrawString(indexStr, font, brush, textPos, strFormat);
                        }
                    }
                }
            }
            finally
            {
                graphics.EndContainer(container);
            }
        }

        /// <summary>
        /// After the base handling, the marker is moved up and left by half its size (20 pixels
        /// each way for a 40x40 marker).
        /// </summary>
        public override bool HandleMouseDown(int x, int y)
        {
            base.HandleMouseDown(x, y);
            this.Left -= this.Width / 2;
            this.Top -= this.Height / 2;
            return true;
        }

        /// <summary>
        /// With useLastIndex true the label shows the previous counter value (Latest*) instead of
        /// the current one.
        /// </summary>
        public void UpdateMyIndex(bool useLastIndex = false)
        {
            switch (GetFieldValueAsInt(FieldType.STEP_INDEX))
            {
                case 1:
                    this.indexStr = useLastIndex ? LatestUpperCharIndex.ToString() : CurUpperCharIndex.ToString();
                    break;
                case 2:
                    this.indexStr = useLastIndex ? LatestLowerCharIndex.ToString() : CurLowerCharIndex.ToString();
                    break;
                default:
                    this.indexStr = useLastIndex ? LatestNumberIndex.ToString() : CurNumberIndex.ToString();
                    break;
            }
        }

        protected override void OnResizingBounds(Gripper gr, RectangleF boundsBeforeResize, ref RectangleF boundsAfterResize)
        {
            base.OnResizingBounds(gr, boundsBeforeResize, ref boundsAfterResize);
            // The stored size is converted back to 100% scale: 80 pixels at ShowScale 200 becomes
            // 40.
            defaultSize = new SizeF(boundsAfterResize.Width * 100 / ShowScale, boundsAfterResize.Height * 100 / ShowScale);
        }
        private void Initialize()
        {
            FieldChanged += StepContainer_FieldChanged;
        }

        private void SetDrawingProperties(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.PixelOffsetMode = PixelOffsetMode.None;
        }


        /// <summary>
        /// A STEP_INDEX change shows the previous value of the new type's counter if that type's
        /// change flag is set, and the current value otherwise. It also records the type in
        /// IndexType.
        /// </summary>
        private void StepContainer_FieldChanged(object sender, FieldChangedEventArgs e)
        {
            if (e.Field.FieldType == FieldType.STEP_INDEX)
            {
                bool usedLastIndex = false;
                if (!NumberChange || GetFieldValueAsInt(FieldType.STEP_INDEX) != 0)
                {
                    if (!UpperChange || GetFieldValueAsInt(FieldType.STEP_INDEX) != 1)
                    {
                        usedLastIndex = LowerChange && GetFieldValueAsInt(FieldType.STEP_INDEX) == 2;
                    }
                    else usedLastIndex = true;
                }
                else usedLastIndex = true;
                UpdateMyIndex(usedLastIndex);
                IndexType = GetFieldValueAsInt(FieldType.STEP_INDEX);
            }
            if (e.Field.FieldType == FieldType.FONT_SIZE)
            {
                // Width and height are set from lenRatio, and Left and Top move by the difference
                // of the old and new half sides to keep the centre. At 100% DPI, going from 18 to
                // 27 points gives a side of 60 and moves Left and Top by 20 − 30 = −10.
                int newFontSize = GetFieldValueAsInt(FieldType.FONT_SIZE);
                Width = Height = (int)(lenRatio * newFontSize);
                Left += (int)(lenRatio * lastFontSize / 2 - Width / 2);
                Top += (int)(lenRatio * lastFontSize / 2 - Height / 2);
                lastFontSize = newFontSize;
                Parent.Invalidate();
            }
        }

        public override void CloneData(object srcObj)
        {
            base.CloneData(srcObj);
            StepContainer srcContainer = srcObj as StepContainer;
            if (srcContainer != null)
            {
                // Copies the label text so the clone shows the same step without touching the
                // shared counters.
                this.indexStr = srcContainer.indexStr;
            }
        }
    }
}
