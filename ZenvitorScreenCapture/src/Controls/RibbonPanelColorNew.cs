/*
 * Keeps a foreground and a background color for the image editor and sends every pick, whether
 * from a swatch, the color picker or the palette dialog, to whichever of the two cbtnSelect's
 * ForeOrBack flag points at. Each setter updates cbtnSelect and raises PropertyChanged. The
 * foreground is bound both ways to the surface's LINE_COLOR and HIGHLIGHT_COLOR fields. Background
 * changes are written by OnPropertyChanged, and read back by ManualUpdate and
 * FieldAggregator_FieldChanged, against FILL_COLOR when elements are selected or being drawn, and
 * against the canvas background otherwise. The swatches cb21–cb30 mirror AppConfig's ten custom
 * colors and write edits back to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    public partial class RibbonPanelColorNew : RibbonPanelNew
    {
        private Color selectedForeColor = Color.White;

        public Color SelectedForeColor
        {
            get { return selectedForeColor; }
            set
            {
                // The equality check ends the round trip between this setter and
                // cbtnSelect_ColorForeChanged: pushing the color into cbtnSelect and reading it
                // back yields the same value, so nothing is raised twice.
                if (selectedForeColor != value)
                {
                    selectedForeColor = value;
                    OnSelectedForeColorChangled();
                }
            }
        }

        /// <summary>
        /// Because this starts as White, the constructor's assignment of White matches it, so the
        /// setter does nothing.
        /// </summary>
        private Color selectedBackColor = Color.White;

        public Color SelectedBackColor
        {
            get { return selectedBackColor; }
            set
            {
                if (selectedBackColor != value)
                {
                    selectedBackColor = value;
                    OnSelectedBackColorChangled();
                }
            }
        }

        /// <summary>
        /// Pulls the background from the surface. With no surface it falls back to White; with a
        /// selection or an undrawn element it uses FILL_COLOR; otherwise it uses the canvas
        /// background.
        /// </summary>
        public void ManualUpdate()
        {
            if (EditingSurface == null)
            {
                SelectedBackColor = Color.White;
                return;
            }

            if (EditingSurface.HasSelectedElements || EditingSurface.UndrawnElement != null)
            {
                SelectedBackColor = EditingSurface.FieldAggregator.GetFieldValueAsColor(FieldType.FILL_COLOR);
                return;
            }

            SelectedBackColor = EditingSurface.CanvasBackgroundColor;
        }

        /// <summary>
        /// InitializeComponent must run first because LoadColors reads the swatch fields.
        /// PropertyChanged is subscribed last, so the initial color assignments are not routed to a
        /// surface by OnPropertyChanged.
        /// </summary>
        public RibbonPanelColorNew()
        {
            InitializeComponent();
            LoadColors();
            SelectedForeColor = Color.Red;
            SelectedBackColor = Color.White;
            PropertyChanged += OnPropertyChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus on to the editing surface when there is one.
            if (EditingSurface != null)
                EditingSurface.Focus();
        }

        protected override void OnBindProperties(EditSurface surf)
        {
            base.OnBindProperties(surf);

            if (surf != null)
            {
                EditingSurfaceValidator validator = new EditingSurfaceValidator(surf);
                // Both LINE_COLOR and HIGHLIGHT_COLOR are bound to the same property, so a single
                // foreground pick sets both fields. The background is not bound; it is
                // synchronized by OnPropertyChanged and FieldAggregator_FieldChanged instead.
                new BidirectionalBinding(this, "SelectedForeColor", surf.FieldAggregator.GetField(FieldType.LINE_COLOR), "Value", validator);
                new BidirectionalBinding(this, "SelectedForeColor", surf.FieldAggregator.GetField(FieldType.HIGHLIGHT_COLOR), "Value", validator);
                surf.FieldAggregator.FieldChanged += FieldAggregator_FieldChanged;
            }
        }

        private void LoadColors()
        {
            // All thirty swatches share one handler. The picked swatch's ColorFore goes to the
            // foreground or the background depending on cbtnSelect.ForeOrBack at click time.
            foreach (var cb in new ColorButton[] {cb1, cb2, cb3, cb4, cb5, cb6, cb7, cb8, cb9, cb10, cb11, cb12, cb13, cb14,
                    cb15, cb16, cb17, cb18, cb19, cb20, cb21, cb22, cb23, cb24, cb25, cb26, cb27, cb28, cb29, cb30})
            {
                cb.ColorForeSelected += sender =>
                {
                    if (cbtnSelect.ForeOrBack) SelectedForeColor = sender.ColorFore;
                    else SelectedBackColor = sender.ColorFore;
                };
            }

            // Pairs cbs and colors by index, e.g. cb23 with EditorCustomColor3. Each handler is
            // attached after the assignment, so loading a color is not passed to
            // OnCustomColorForeChanged.
            ColorButton[] cbs = { cb21, cb22, cb23, cb24, cb25, cb26, cb27, cb28, cb29, cb30 };
            Color[] colors = {AppConfig.EditorCustomColor1,AppConfig.EditorCustomColor2,AppConfig.EditorCustomColor3,
                AppConfig.EditorCustomColor4,AppConfig.EditorCustomColor5,AppConfig.EditorCustomColor6,AppConfig.EditorCustomColor7,
                AppConfig.EditorCustomColor8,AppConfig.EditorCustomColor9,AppConfig.EditorCustomColor10};
            for (int i = 0; i < cbs.Length && i < colors.Length; i++)
            {
                cbs[i].ColorFore = colors[i];
                cbs[i].ColorForeChanged += OnCustomColorForeChanged;
            }
        }

        private void OnSelectedForeColorChangled()
        {
            cbtnSelect.ColorFore = SelectedForeColor;
            RaisePropertyChanged("SelectedForeColor");
        }

        private void OnSelectedBackColorChangled()
        {
            cbtnSelect.ColorBack = SelectedBackColor;
            RaisePropertyChanged("SelectedBackColor");
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only background changes are pushed here; the foreground reaches the surface through
            // the bindings set up in OnBindProperties.
            if (e.PropertyName == "SelectedBackColor" && EditingSurface != null)
            {
                if (EditingSurface.HasSelectedElements || EditingSurface.UndrawnElement != null)
                    EditingSurface.FieldAggregator.SetFieldValue(FieldType.FILL_COLOR, SelectedBackColor);
                else
                    EditingSurface.CanvasBackgroundColor = SelectedBackColor;
            }
        }

        #region 自定义颜色

        private void OnCustomColorForeChanged(ColorButton cb)
        {
            // Maps the swatch back to its AppConfig slot by reference. A button outside cb21–cb30
            // matches no branch and is ignored.
            if (cb == cb21) AppConfig.EditorCustomColor1 = cb.ColorFore;
            else if (cb == cb22) AppConfig.EditorCustomColor2 = cb.ColorFore;
            else if (cb == cb23) AppConfig.EditorCustomColor3 = cb.ColorFore;
            else if (cb == cb24) AppConfig.EditorCustomColor4 = cb.ColorFore;
            else if (cb == cb25) AppConfig.EditorCustomColor5 = cb.ColorFore;
            else if (cb == cb26) AppConfig.EditorCustomColor6 = cb.ColorFore;
            else if (cb == cb27) AppConfig.EditorCustomColor7 = cb.ColorFore;
            else if (cb == cb28) AppConfig.EditorCustomColor8 = cb.ColorFore;
            else if (cb == cb29) AppConfig.EditorCustomColor9 = cb.ColorFore;
            else if (cb == cb30) AppConfig.EditorCustomColor10 = cb.ColorFore;
        }

        #endregion

        private void FieldAggregator_FieldChanged(object sender, FieldChangedEventArgs e)
        {
            // Only changes from the current surface count, and only FILL_COLOR while something is
            // selected or being drawn. In other cases the panel's background color stays as it is.
            if (sender == EditingSurface)
            {
                if (e.Field.FieldType == FieldType.FILL_COLOR)
                {
                    if (EditingSurface.HasSelectedElements || EditingSurface.UndrawnElement != null)
                    {
                        SelectedBackColor = EditingSurface.FieldAggregator.GetFieldValueAsColor(FieldType.FILL_COLOR);
                    }
                }
            }
        }

        private void btnPickColor_ButtonClick(object sender, EventArgs e)
        {
            // Starts from Color.Empty. The result is applied only when ShowForm returns true.
            Color color = Color.Empty;
            if (ColorPickerForm.ShowForm(ref color))
            {
                if (cbtnSelect.ForeOrBack) SelectedForeColor = color;
                else SelectedBackColor = color;
            }
        }

        private void btnPallette_ButtonClick(object sender, EventArgs e)
        {
            // The dialog opens with the current color, and form.Color is read back after
            // ShowDialog returns. If that value is unchanged, the setter ignores it.
            using (var form = new ColorPaletteForm())
            {
                if (cbtnSelect.ForeOrBack)
                {
                    form.Color = SelectedForeColor;
                    form.ShowDialog(ImageEditorForm.Instance);
                    SelectedForeColor = form.Color;
                }
                else
                {
                    form.Color = SelectedBackColor;
                    form.ShowDialog(ImageEditorForm.Instance);
                    SelectedBackColor = form.Color;
                }
            }
        }

        private void cbtnSelect_ColorBackChanged(ColorButton obj)
        {
            SelectedBackColor = cbtnSelect.ColorBack;
        }

        private void cbtnSelect_ColorForeChanged(ColorButton obj)
        {
            SelectedForeColor = cbtnSelect.ColorFore;
        }

        protected override void OnLanguageChanged()
        {
            // Reloads the title and then the DPI-scaled button images, which is why OnLoad calls
            // this method once.
            TitleText = LangEx.Get("ImageEditorRibbonColors");
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            this.btnPickColor.ImageSize = DpiProcessor.GetScaledSize(20, 20);
            this.btnPickColor.SetImage(ResMgr.Table.MenuColorPickerHover, ResMgr.Table.MenuColorPickerHover, ResMgr.Table.MenuColorPickerDown);

            this.btnPallette.ImageSize = DpiProcessor.GetScaledSize(20, 20);
            this.btnPallette.SetImage(ResMgr.Table.MenuColorPaletteHover, ResMgr.Table.MenuColorPaletteHover, ResMgr.Table.MenuColorPaletteDown);

            ResumeLayout();
        }
    }
}
