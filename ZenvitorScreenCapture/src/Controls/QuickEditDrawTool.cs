/*
 * Builds a two-row annotation toolbar for a capture surface: the drawing row (pnlDrawing) picks a
 * drawing mode, and the settings row (pnlCfg) shows only the options that apply to that mode. Mode
 * buttons ask for a new mode through ChangeSurfaceDrawingMode, and the surface's
 * DrawingModeChanged event drives a resync that re-checks buttons, shows the right settings, reads
 * their values from the surface and grows or shrinks the control. Settings controls write back
 * through DirectlyChangeField, and a few preferences go to AppConfig. The Select toggle and
 * thickness buttons switch each mode between its paired variants.
 */
namespace Zenvitor.ScreenCapture.Controls {
	using Zenvitor.ScreenCaptureImage;
	using Drawing;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// This tool is used to draw elements including rect, ellipse, arrow, etc ..
	/// </summary>
	public class QuickEditDrawTool : QuickEditTool {
        /// <summary>
        /// Control height with the settings row showing (HighHeight) or only the drawing row
        /// (LowHeight). Both are DPI-scaled from 78 and 36, which match the designer's 78-high
        /// control and 36-high panels, so at 96 DPI the difference is 42.
        /// </summary>
        public static readonly int HighHeight = DpiProcessor.GetScaledValue(78,ScaleXY.X);
		public static readonly int LowHeight = DpiProcessor.GetScaledValue(36,ScaleXY.X);

		/// <summary>
		/// True only while OnLoad runs, so the mode changes made there never open the settings row.
		/// </summary>
		private bool loading;
		private bool showFinish;
		private bool smoothPrefered;
		private bool showCfg;
        /// <summary>
        /// Set by SwithSpecialDrawingModeToBrush so the mode switch it makes cannot reset the
        /// thickness buttons from the old LINE_THICKNESS value. The new thickness is written only
        /// after that switch returns.
        /// </summary>
        private bool suspendThicknessUpdate;

        /// <summary>
        /// Multiplier that LoadVisualStyles applies to every child of both panels. A 36x36 button
        /// becomes 32x32 (36 * 0.9021277 = 32.48, truncated), and a 3x24 separator becomes 2x21.
        /// </summary>
        public float scaleSize = 0.9021277f;
        /// <summary>
        /// Name of the first checked mode button, recorded by UpdateButtonShow. It keeps its last
        /// value when no mode button is checked.
        /// </summary>
        public string checkedButton = "";
        private Timer timer = new Timer();

		/// <summary>
		/// The order matters. Controls must exist before events are bound, and UpdateDrawingLayout
		/// packs buttons by width, so it has to run after LoadVisualStyles shrinks them. The
		/// control starts at LowHeight, with the settings row hidden.
		/// </summary>
		public QuickEditDrawTool() {
			InitializeComponent();
			BindButtonEvents();
			LoadVisualStyles();
			LoadFontSizes();
			UpdateDrawingLayout();
			Height = LowHeight;

			if (!DesignMode) {
				OnLanguageChanged();
			}
		}

        /// <summary>
        /// The surface changes only if colorBox raises SelectedColorChanged, which is wired to
        /// colorBox_SelectedColorChanged.
        /// </summary>
        public void SetColor(System.Drawing.Color color)
        {
            colorBox.SelectedColor = color;
        }

        #region PROPERTIES

        /// <summary>
        /// If ShowFinish is true, the finish button is showed.
        /// </summary>
        public bool ShowFinish {
			get { return showFinish; }
			set {
				// Re-layout happens only on a real change, because UpdateDrawingLayout repositions
				// every drawing button and resizes the control.
				if (showFinish != value) {
					showFinish = value;
					UpdateDrawingLayout();
				}
			}
		}

		private bool SmoothPrefered {
			get { return smoothPrefered; }
			set {
				// The backing field starts false, which matches the pixelate icons set in
				// LoadVisualStyles. Assigning false therefore changes nothing. Assigning true
				// swaps the icons and stores the choice in AppConfig.
				if (smoothPrefered != value) {
					smoothPrefered = value;
					OnSmoothPreferedChanged();
				}
			}
		}

		private bool ShowCfg {
			get { return showCfg; }
			set {
				// Only a real change resizes the control, because OnShowCfgChanged also moves Top
				// in inverse mode and would shift it twice.
				if (showCfg != value) {
					showCfg = value;
					OnShowCfgChanged();
				}
			}
		}

        /// <summary>
        /// whether has clicked the series number button
        /// </summary>
        public bool ClickSeriesNumber { get; set; }

        #endregion

        #region INITIALIZING

        /// <summary>
        /// Surf must already be assigned here, because it is dereferenced directly.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			loading = true;

			#region Trick to synchronize the check-status of thickness buttons after all controls initialized.
			// Briefly entering Rect mode makes the thickness buttons applicable. Clicking Thin
			// then runs its Click and CheckedChanged handlers, which set their checks and
			// LINE_THICKNESS. The mode is then cleared. Because loading is true, the mode-change
			// handler keeps the settings row closed throughout.
			Surf.DrawingMode = DrawingModes.Rect;
			btnThin.PerformClick();
			Surf.DrawingMode = DrawingModes.None;
			#endregion
         
            // Restores the saved preferences. Both setters also write back to AppConfig:
            // SmoothPrefered directly, and the color through colorBox_SelectedColorChanged if the
            // box raises its event.
            SmoothPrefered = AppConfig.EditSmoothBlur;
            colorBox.SelectedColor = AppConfig.EditSelectedColor;
            btnSerialNumber.imageSize = DpiProcessor.GetScaledSize(20, 20);

            this.timer.Interval = 1000;
         
            loading = false;
		}

        private void Restore()
        {
            btnReset.Checked = false;
        }

		#endregion

		#region HANDLE DATA CONNECTION

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);

			// Only draw triangle in show-cfg-mode.
			if (ShowCfg) DrawTriangle(e.Graphics);
		}

		protected override void OnSurfaceChanged(Surface oldSurf, Surface curSurf) {
			base.OnSurfaceChanged(oldSurf, curSurf);

			// Detaching from the old surface stops a stale surface's mode changes from driving
			// this toolbar.
			if (oldSurf != null) oldSurf.DrawingModeChanged -= OnSurfaceDrawingModeChanged;
			if (curSurf != null) {
				curSurf.DrawingModeChanged += OnSurfaceDrawingModeChanged;
				// Runs the handler once right away, so buttons and settings match the new
				// surface's current mode without waiting for its next change.
				OnSurfaceDrawingModeChanged(curSurf, new SurfaceDrawingModeEventArgs() { DrawingMode = curSurf.DrawingMode });
			}
		}

		protected override void OnInverseChanged() {
			base.OnInverseChanged();
			// Inverse changes which panel is on top, so both panels are re-stacked.
			UpdateLayout();
		}

		private void OnSurfaceDrawingModeChanged(object sender, SurfaceDrawingModeEventArgs eventArgs) {
			Surface surf = sender as Surface;
			// Ignores events from any surface other than the current Surf.
			if (surf != null && surf == Surf) {
				Surf.DeselectAllElements();
				this.SuspendLayout();
				// Buttons are re-checked first, because the settings visibility, font logic and
				// triangle position all read the checked buttons. The settings row is built before
				// ShowCfg changes the height. Mode None, or any change during OnLoad, hides the
				// row.
				UpdateButtonShow();
				UpdateCfgToolShow();
				ShowCfg = loading ? false : Surf.DrawingMode != DrawingModes.None;
				this.ResumeLayout();
				this.Invalidate();
			}
		}

		private void UpdateCfgToolShow() {
			#region Hide all possible toolbar flags.
			// Every settings control is hidden first. Each mode then shows its own subset, so
			// nothing from the previous mode stays visible. Any mode not listed, including None,
			// leaves all of them hidden.
			foreach (Control ctrl in new Control[] {
                btnThin,
                btnMiddle,
                btnThick,
                btnSelectOr,
                btnBold,
                btnItalic,
                btnReset,
                cboFontSize,
                seperator2,
                btnSmoothOr,
                colorBox,
                scrollbar
            })
            {
                ctrl.Visible = false;
            }

            #endregion

            switch (Surf.DrawingMode) {
				// Shapes get thickness, the Select/fill toggle and color. Line-type modes below
				// skip the Select toggle.
				case DrawingModes.Rect:
				case DrawingModes.Ellipse:
					btnThin.Visible = btnMiddle.Visible = btnThick.Visible = btnSelectOr.Visible = true;
					seperator2.Visible = true;
					colorBox.Visible = true;
					UpdateSelectOrButton();
					UpdateLineThicknessButtons();
					UpdateColorBox();
					break;
				case DrawingModes.Line:
				case DrawingModes.Arrow:
				case DrawingModes.Brush:
				case DrawingModes.CurveArrow:
					btnThin.Visible = btnMiddle.Visible = btnThick.Visible = true;
					seperator2.Visible = true;
					colorBox.Visible = true;
					UpdateLineThicknessButtons();
					UpdateColorBox();
					break;
				case DrawingModes.Highlighter:
				case DrawingModes.ExHighLighter:
					btnThin.Visible = btnMiddle.Visible = btnThick.Visible = btnSelectOr.Visible = true;
					seperator2.Visible = true;
					colorBox.Visible = true;
					UpdateSelectOrButton();
					UpdateLineThicknessButtons();
					UpdateColorBox();
					break;
				// Text modes show the font size, bold, italic and color, but no thickness buttons.
				case DrawingModes.Text:
				case DrawingModes.ImmediateText:
					seperator2.Visible = true;
					colorBox.Visible = true;
					cboFontSize.Visible = btnBold.Visible = btnItalic.Visible = true;
					UpdateFontCtrls();
					UpdateColorBox();
					break;
				// Blur and pixelate have no color. They use the smooth/pixelate switch and the
				// strength scrollbar instead.
				case DrawingModes.Blur:
				case DrawingModes.Pixelate:
				case DrawingModes.ExBlur:
				case DrawingModes.ExPixelate:
					btnThin.Visible = btnMiddle.Visible = btnThick.Visible = btnSelectOr.Visible = true;
					seperator2.Visible = true;
					btnSmoothOr.Visible = true;
					scrollbar.Visible = true;
					UpdateSelectOrButton();
					UpdateLineThicknessButtons();
					UpdateScrollbar();
					break;
				case DrawingModes.Eraser:
				case DrawingModes.ExEraser:
					btnThin.Visible = btnMiddle.Visible = btnThick.Visible = btnSelectOr.Visible = true;
					UpdateSelectOrButton();
					UpdateLineThicknessButtons();
					break;
                // Serial numbers show font size, color and the reset button, but not bold or
                // italic. UpdateFontCtrls skips those because btnSerialNumber is already checked
                // by this point.
                case DrawingModes.SerialNumber:
                    cboFontSize.Visible = true;
                    colorBox.Visible = true;
                    btnReset.Visible = true;
                    UpdateFontCtrls();
                    UpdateColorBox();
                    break;
				default:
					break;
			}

			// Keeps SmoothPrefered, and with it the blur button icon, in step with the actual
			// mode. Other modes leave the preference alone.
			if (Surf.DrawingMode == DrawingModes.Blur || Surf.DrawingMode == DrawingModes.ExBlur) SmoothPrefered = true;
			else if (Surf.DrawingMode == DrawingModes.Pixelate || Surf.DrawingMode == DrawingModes.ExPixelate) SmoothPrefered = false;

			// Re-packs only the controls left visible above.
			UpdateCfgLayout();
		}

		/// <summary>
		/// 给公共使用的btnblur方法
		/// </summary>
		public void btnBlurClick(bool check)
		{
			// btnSelectOr checked picks Blur/Pixelate, and unchecked picks ExBlur/ExPixelate.
			// SmoothPrefered picks blur over pixelate. For example, unchecked Select with
			// SmoothPrefered true gives ExBlur. Passing false clears the mode.
			if (check)
			{
				if (SmoothPrefered)
				{
					ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Blur : DrawingModes.ExBlur);
				}
				else
				{
					ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Pixelate : DrawingModes.ExPixelate);
				}
			}
			else
			{
				ChangeSurfaceDrawingMode(DrawingModes.None);
			}
		}

		/// <summary>
		/// 给公共使用的btnhighlighter方法
		/// </summary>
		public void btnHighLighterClick()
		{
				// No branch leads to None here, so a highlighter mode is always entered. A checked
				// Select gives Highlighter, otherwise ExHighLighter.
				ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Highlighter : DrawingModes.ExHighLighter);
		}

		/// <summary>
		/// 给公共使用的btnEraser方法
		/// </summary>
		public void btnEraserClick()
		{
				// The pairing is the reverse of highlighter and blur: a checked Select gives
				// ExEraser, otherwise Eraser. UpdateSelectOrButton keeps this same mapping.
				ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.ExEraser : DrawingModes.Eraser);
		}


		private void UpdateFontCtrls() {
			if (!btnSerialNumber.Checked) {
				btnBold.Checked = Surf.DirectlyGetFieldValueAsBool(FieldType.FONT_BOLD);
				btnItalic.Checked = Surf.DirectlyGetFieldValueAsBool(FieldType.FONT_ITALIC);
			}
			// Matching is by string, because the combo items are the strings from LoadFontSizes.
			// Setting SelectedIndex raises SelectedIndexChanged. The -1 reset is ignored by that
			// handler, while a real match writes FONT_SIZE back.
			string str = Surf.DirectlyGetFieldValueAsInt(FieldType.FONT_SIZE).ToString();
			cboFontSize.SelectedIndex = -1;
			for (int i = 0; i < cboFontSize.Items.Count; i++) {
				if (cboFontSize.Items[i].ToString() == str) {
					cboFontSize.SelectedIndex = i;
					break;
				}
			}
			// If the stored size is not in the list, the DPI-scaled 16 is tried instead, and that
			// choice is written to the surface through the combo handler. If the scaled value is
			// not listed either, nothing stays selected.
			if (cboFontSize.SelectedIndex == -1) {
				string size = DpiProcessor.GetScaledValue(16, ScaleXY.Y).ToString();
				for (int i = 0; i < cboFontSize.Items.Count; i++) {
					if (cboFontSize.Items[i].ToString() == size) {
						cboFontSize.SelectedIndex = i;
						return;
					}
				}
			}
		}

		private void UpdateColorBox() {
			// Each mode keeps its color in a different field: HIGHLIGHT_COLOR (default yellow) for
			// highlighters, FILL_COLOR for serial numbers, and LINE_COLOR otherwise (both default
			// red).
			if (Surf.DrawingMode == DrawingModes.Highlighter || Surf.DrawingMode == DrawingModes.ExHighLighter) {
				SetColorBox(FieldType.HIGHLIGHT_COLOR, Color.Yellow);
			} else if (btnSerialNumber.Checked) {
				SetColorBox(FieldType.FILL_COLOR, Color.Red);
			} else {
				SetColorBox(FieldType.LINE_COLOR, Color.Red);
			}
		}

		private void SetColorBox(FieldType fieldType, Color defaultColor) {
			Color color = Surf.DirectlyGetFieldValueAsColor(fieldType);
			// Color.Empty means the surface has no color yet. The default is stored on the
			// surface, so box and surface agree from the start.
			if (color == Color.Empty) {
				Surf.DirectlyChangeField(fieldType, defaultColor);
				colorBox.SelectedColor = defaultColor;
			} else {
				colorBox.SelectedColor = color;
			}
		}

		private void UpdateScrollbar() {
			if (Surf.DrawingMode == DrawingModes.Pixelate || Surf.DrawingMode == DrawingModes.ExPixelate) {
				int size = Surf.DirectlyGetFieldValueAsInt(FieldType.PIXEL_SIZE);
				// Values below 2, the scrollbar's MinValue, are replaced with a default and
				// written back. That default is 4 for pixel size and 6 for blur radius, so a new
				// pixelate surface starts at 4.
				if (size < 2) {
					size = 4;
					Surf.DirectlyChangeField(FieldType.PIXEL_SIZE, size);
				}
				scrollbar.Value = size;
			} else if (Surf.DrawingMode == DrawingModes.Blur || Surf.DrawingMode == DrawingModes.ExBlur) {
				int size = Surf.DirectlyGetFieldValueAsInt(FieldType.BLUR_RADIUS);
				if (size < 2) {
					size = 6;
					Surf.DirectlyChangeField(FieldType.BLUR_RADIUS, size);
				}
				scrollbar.Value = size;
			}
		}

		private void UpdateSelectOrButton() {
			// Select-style variants check the toggle, and brush-style variants uncheck it, with
			// the eraser pairing reversed. Shapes and any other mode read the FILL field instead.
			switch (Surf.DrawingMode) {
				case DrawingModes.Highlighter:
				case DrawingModes.Blur:
				case DrawingModes.Pixelate:
				case DrawingModes.ExEraser:
					btnSelectOr.Checked = true;
					break;
				case DrawingModes.ExHighLighter:
				case DrawingModes.Eraser:
				case DrawingModes.ExBlur:
				case DrawingModes.ExPixelate:
					btnSelectOr.Checked = false;
					break;
				default:
					btnSelectOr.Checked = Surf.DirectlyGetFieldValueAsBool(FieldType.FILL);
					break;
			}
		}

		private void UpdateLineThicknessButtons() {
			if (suspendThicknessUpdate) return;

			// Brush-style variants compare against the surface's brush filter widths: at or above
			// Thick checks Thick, at or below Thin checks Thin, and anything between checks
			// Middle.
			if (Surf.DrawingMode == DrawingModes.ExHighLighter
			 || Surf.DrawingMode == DrawingModes.ExBlur
			 || Surf.DrawingMode == DrawingModes.Eraser
			 || Surf.DrawingMode == DrawingModes.ExPixelate) {
				int lineThickness = Surf.DirectlyGetFieldValueAsInt(FieldType.LINE_THICKNESS);
				if (lineThickness >= QuickEditableSurface.BrushFilterWidthThick) {
					btnThin.Checked = btnMiddle.Checked = false;
					btnThick.Checked = true;
				} else if (lineThickness <= QuickEditableSurface.BrushFilterWidthThin) {
					btnThin.Checked = true;
					btnMiddle.Checked = btnThick.Checked = false;
				} else {
					btnThin.Checked = btnThick.Checked = false;
					btnMiddle.Checked = true;
				}
			} else if (btnSelectOr.Checked) {
				btnThin.Checked = btnMiddle.Checked = btnThick.Checked = false;
			} else {
				// Other modes compare with the AppConfig widths. For example, if EditThinLineWidth
				// were 2 and EditThickLineWidth 6, a thickness of 4 checks Middle and 2 checks
				// Thin. A thickness of 0 or less leaves the checks unchanged.
				int lineThickness = Surf.DirectlyGetFieldValueAsInt(FieldType.LINE_THICKNESS);
				if (lineThickness >= AppConfig.EditThickLineWidth) {
					btnThin.Checked = btnMiddle.Checked = false;
					btnThick.Checked = true;
				} else if (lineThickness > AppConfig.EditThinLineWidth) {
					btnThin.Checked = btnThick.Checked = false;
					btnMiddle.Checked = true;
				} else if (lineThickness > 0) {
					btnMiddle.Checked = btnThick.Checked = false;
					btnThin.Checked = true;
				}
			}
		}

		private void DrawTriangle(Graphics graphics) {
			int x = GetTriangleX();
			// Nothing is drawn when no mode button is checked.
			if (x == int.MinValue) return;

			// When the settings row sits below the drawing row, the triangle points up from the
			// drawing row's bottom edge. Otherwise it points down from the settings row's bottom
			// edge. At 96 DPI with x = 50 and center = 36, an up triangle uses (50,36), (56,42)
			// and (44,42).
			bool up = pnlCfg.Top > pnlDrawing.Top;
			int center = up ? pnlDrawing.Bottom : pnlCfg.Bottom;
			Size size = DpiProcessor.GetScaledSize(12, 6);

			using (GraphicsPath gp = new GraphicsPath()) {
				if (up) {
					gp.AddLines(new Point[] {
                        new Point(x, center),
                        new Point(x + size.Width / 2, center + size.Height),
                        new Point(x - size.Width / 2, center + size.Height),
                    });
				} else {
					gp.AddLines(new Point[]
					{
						new Point(x, center + size.Height),
						new Point(x + size.Width / 2, center),
						new Point(x - size.Width / 2, center),
					});
				}
				// Filling and outlining in the settings panel's back color makes the triangle read
				// as a tab of that panel pointing at the active tool.
				using (Region rgn = new Region(gp)) {
					using (Brush brush = new SolidBrush(pnlCfg.BackColor)) {
						graphics.FillRegion(brush, rgn);
					}
				}
				using (Pen pen = new Pen(pnlCfg.BackColor)) {
					graphics.DrawPath(pen, gp);
				}
			}
		}

		/// <summary>
		/// Returns the horizontal center of the first checked mode button in pnlDrawing
		/// coordinates. int.MinValue is the sentinel for none, and both callers test for it.
		/// </summary>
		private int GetTriangleX() {
			foreach (QuickEditToolbarButton ctrl in new QuickEditToolbarButton[]
				{
	                btnRect, btnEllipse, btnLine, btnArrow,
	                btnCurveArrow, btnBrush, btnHighlighter, btnText, btnSerialNumber, btnBlur, btnEraser
				}) {
				if (ctrl.Checked) {
					return ctrl.Left + ctrl.Width / 2;
				}
			}
			return int.MinValue;
		}

		private void OnShowCfgChanged() {
			// In inverse mode the control grows upward. Top moves by the height difference, 42 at
			// 96 DPI, up when showing and down when hiding, so the drawing row stays on screen
			// where it was.
			Height = ShowCfg ? HighHeight : LowHeight;
			if (Inverse) {
				int delta = HighHeight - LowHeight;
				Top += ShowCfg ? (-1 * delta) : delta;
			}
			UpdateLayout();
			// Showing the panel raises VisibleChanged, which re-runs UpdateCfgLayout.
			pnlCfg.Visible = ShowCfg;
			Invalidate();
		}

		/// <summary>
		/// btnBlur and btnSmoothOr always show the same icon set, so the blur tool displays the
		/// current smooth preference.
		/// </summary>
		private void OnSmoothPreferedChanged() {
			if (SmoothPrefered) {
				btnBlur.SetImages(ResMgr.Table.QuickEditToolbarBlurNormal, ResMgr.Table.QuickEditToolbarBlurHover, ResMgr.Table.QuickEditToolbarBlurDown);
				btnSmoothOr.SetImages(ResMgr.Table.QuickEditToolbarBlurNormal, ResMgr.Table.QuickEditToolbarBlurHover, ResMgr.Table.QuickEditToolbarBlurDown);
			} else {
				btnBlur.SetImages(ResMgr.Table.QuickEditToolbarPixelateNormal, ResMgr.Table.QuickEditToolbarPixelateHover, ResMgr.Table.QuickEditToolbarPixelateDown);
				btnSmoothOr.SetImages(ResMgr.Table.QuickEditToolbarPixelateNormal, ResMgr.Table.QuickEditToolbarPixelateHover, ResMgr.Table.QuickEditToolbarPixelateDown);
			}
			AppConfig.EditSmoothBlur = SmoothPrefered;
		}

		private void pnlCfg_VisibleChanged(object sender, EventArgs e) {
			if (pnlCfg.Visible) {
				// Re-laid out only when shown, so its width and left/right alignment match the
				// currently visible settings and checked tool.
				UpdateCfgLayout();
			}
		}

		private void colorBox_SelectedColorChanged(object sender, EventArgs e) {
			// Rect and Ellipse get the color as both line and fill color, so a filled shape keeps
			// one color. Serial numbers use only FILL_COLOR, and every other mode, including None,
			// uses LINE_COLOR. The color is saved to AppConfig in all cases.
			if (Surf.DrawingMode == DrawingModes.Highlighter || Surf.DrawingMode == DrawingModes.ExHighLighter) {
				Surf.DirectlyChangeField(FieldType.HIGHLIGHT_COLOR, colorBox.SelectedColor);
			} else if (Surf.DrawingMode == DrawingModes.Rect || Surf.DrawingMode == DrawingModes.Ellipse) {
				Surf.DirectlyChangeField(FieldType.LINE_COLOR, colorBox.SelectedColor);
				Surf.DirectlyChangeField(FieldType.FILL_COLOR, colorBox.SelectedColor);
			} else if (Surf.DrawingMode == DrawingModes.SerialNumber) {
				Surf.DirectlyChangeField(FieldType.FILL_COLOR, colorBox.SelectedColor);
			} else {
				Surf.DirectlyChangeField(FieldType.LINE_COLOR, colorBox.SelectedColor);
			}
			AppConfig.EditSelectedColor = colorBox.SelectedColor;
		}

		private void scrollbar_ValueChanged(object sender, EventArgs e) {
			// The same scrollbar means pixel size in pixelate modes and blur radius in blur modes.
			// Other modes write nothing.
			if (Surf.DrawingMode == DrawingModes.Pixelate || Surf.DrawingMode == DrawingModes.ExPixelate) {
				Surf.DirectlyChangeField(FieldType.PIXEL_SIZE, scrollbar.Value);
			} else if (Surf.DrawingMode == DrawingModes.Blur || Surf.DrawingMode == DrawingModes.ExBlur) {
				Surf.DirectlyChangeField(FieldType.BLUR_RADIUS, scrollbar.Value);
			}
		}

		private void cboFontSize_SelectedIndexChanged(object sender, EventArgs e) {
			string str = cboFontSize.SelectedItem != null ? cboFontSize.SelectedItem.ToString() : "";
			int fontSize = 0;
			// Ignores the null item seen during the -1 reset in UpdateFontCtrls, as well as
			// anything unparsable or not positive.
			if (!string.IsNullOrEmpty(str) && int.TryParse(str, out fontSize) && fontSize > 0) {
				Surf.DirectlyChangeField(FieldType.FONT_SIZE, fontSize);
			}
		}

		#endregion

		#region ADDITIONAL CONTROL EVENTS HANDLE

		/// <summary>
		/// Forwards mouse-up and key events from the control, both panels and each panel's direct
		/// children. Controls nested deeper than that are not covered.
		/// </summary>
		protected override void BindAndControlMouseKeyEvent() {
			this.MouseUp += (o, e) => { RaiseEvent(EventType.AnyControlMouseUp); };
			this.KeyDown += (o, e) => { OnCtrlsKeyDown(e); };
			this.KeyUp += (o, e) => { OnCtrlsKeyUp(e); };

			foreach (Control ctrl in new Control[] { pnlDrawing, pnlCfg }) {
				ctrl.MouseUp += (o, e) => { RaiseEvent(EventType.AnyControlMouseUp); };
				ctrl.KeyDown += (o, e) => { OnCtrlsKeyDown(e); };
				ctrl.KeyUp += (o, e) => { OnCtrlsKeyUp(e); };
				
				foreach(object item in ctrl.Controls)
				{
					Control itemControl = item as Control;
					if (itemControl != null)
					{
						itemControl.MouseUp += (o, e) => { RaiseEvent(EventType.AnyControlMouseUp); };
						itemControl.KeyDown += (o, e) => { OnCtrlsKeyDown(e); };
						itemControl.KeyUp += (o, e) => { OnCtrlsKeyUp(e); };
					}

				}
			}
		}

		private void BindButtonEvents() {
            // Clicking a checked mode button enters its mode. Clicking the same button again, when
            // it shows unchecked, returns the surface to None.
            btnRect.Click += (o, e) => { ChangeSurfaceDrawingMode(btnRect.Checked ? DrawingModes.Rect : DrawingModes.None); };
            btnEllipse.Click += (o, e) => { ChangeSurfaceDrawingMode(btnEllipse.Checked ? DrawingModes.Ellipse : DrawingModes.None); };
            btnLine.Click += (o, e) => { ChangeSurfaceDrawingMode(btnLine.Checked ? DrawingModes.Line : DrawingModes.None); };
            btnArrow.Click += (o, e) => { ChangeSurfaceDrawingMode(btnArrow.Checked ? DrawingModes.Arrow : DrawingModes.None); };
            btnCurveArrow.Click += (o, e) => { ChangeSurfaceDrawingMode(btnCurveArrow.Checked ? DrawingModes.CurveArrow : DrawingModes.None); };
            btnBrush.Click += (o, e) => { ChangeSurfaceDrawingMode(btnBrush.Checked ? DrawingModes.Brush : DrawingModes.None); };
            btnText.Click += (o, e) => { ChangeSurfaceDrawingMode(btnText.Checked ? DrawingModes.Text : DrawingModes.None); };
            btnSerialNumber.Click += (o, e) => { ChangeSurfaceDrawingMode(btnSerialNumber.Checked ? DrawingModes.SerialNumber : DrawingModes.None); };

			btnUndo.Click += (o, e) => { UnDoSurface(); };
			btnAdvEdit.Click += (o, e) => { RaiseEvent(EventType.AdvencedEdit); };
			btnFinish.Click += (o, e) => { RaiseEvent(EventType.Finished); };
            btnReset.Click += (o, e) => { StepContainer.ResetIndex(true, 3); };
            // These four Click handlers make Thin, Middle, Thick and Select one exclusive group:
            // clicking any of them unchecks the other three.
            btnThin.Click += (o, e) => { btnMiddle.Checked = btnThick.Checked = btnSelectOr.Checked = false; };
            btnMiddle.Click += (o, e) => { btnThin.Checked = btnThick.Checked = btnSelectOr.Checked = false; };
            btnThick.Click += (o, e) => { btnMiddle.Checked = btnThin.Checked = btnSelectOr.Checked = false; };
            btnSelectOr.Click += (o, e) => { btnMiddle.Checked = btnThin.Checked = btnThick.Checked = false; }; 

            // Uses the same Select pairing as btnHighLighterClick, but an unchecked highlighter
            // button leads to None.
            btnHighlighter.Click += (a, b) => {
                ChangeSurfaceDrawingMode(
                    btnHighlighter.Checked ? (btnSelectOr.Checked ? DrawingModes.Highlighter : DrawingModes.ExHighLighter) : DrawingModes.None);
            };
            btnBlur.Click += (a, b) =>
            {
                btnBlurClick(btnBlur.Checked);
            };
            btnEraser.Click += (a, b) =>
            {
                ChangeSurfaceDrawingMode(
                    btnEraser.Checked ? (btnSelectOr.Checked ? DrawingModes.ExEraser : DrawingModes.Eraser) : DrawingModes.None);
            };

			// Thickness only applies to brush-style variants, so a Select variant is switched to
			// its brush variant first. The thickness is written after that switch. For example,
			// clicking Middle in Highlighter mode moves to ExHighLighter and stores
			// BrushFilterWidthMiddle. Non-brush modes such as Line store
			// AppConfig.EditThinLineWidth instead.
			btnThin.CheckedChanged += (a, b) => {
				if (btnThin.Checked) {
					SwithSpecialDrawingModeToBrush();
					if (Surf.DrawingMode == DrawingModes.ExHighLighter
					 || Surf.DrawingMode == DrawingModes.Eraser
					 || Surf.DrawingMode == DrawingModes.ExPixelate
					 || Surf.DrawingMode == DrawingModes.ExBlur) {
						Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, QuickEditableSurface.BrushFilterWidthThin);
					} else {
						Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, AppConfig.EditThinLineWidth);
					}
				}
			};
			btnMiddle.CheckedChanged += (a, b) => {
				if (btnMiddle.Checked) {
					SwithSpecialDrawingModeToBrush();
					if (Surf.DrawingMode == DrawingModes.ExHighLighter
					 || Surf.DrawingMode == DrawingModes.Eraser
					 || Surf.DrawingMode == DrawingModes.ExPixelate
					 || Surf.DrawingMode == DrawingModes.ExBlur) {
						Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, QuickEditableSurface.BrushFilterWidthMiddle);
					} else {
						Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, AppConfig.EditMiddleLineWidth);
					}
				}
			};
			btnThick.CheckedChanged += (a, b) => {
				if (btnThick.Checked) {
					SwithSpecialDrawingModeToBrush();
					if (Surf.DrawingMode == DrawingModes.ExHighLighter
					 || Surf.DrawingMode == DrawingModes.Eraser
					 || Surf.DrawingMode == DrawingModes.ExPixelate
					 || Surf.DrawingMode == DrawingModes.ExBlur) {
						Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, QuickEditableSurface.BrushFilterWidthThick);
					} else {
						Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, AppConfig.EditThickLineWidth);
					}
				}
			};
			btnBold.CheckedChanged += (a, b) => { Surf.DirectlyChangeField(FieldType.FONT_BOLD, btnBold.Checked); };
			btnItalic.CheckedChanged += (a, b) => { Surf.DirectlyChangeField(FieldType.FONT_ITALIC, btnItalic.Checked); };

            // For paired modes the toggle swaps the mode variant. For Rect and Ellipse it sets
            // FILL instead, and when filling turns on it copies the box color into FILL_COLOR so
            // the fill matches the outline.
            btnSelectOr.CheckedChanged += (a, b) =>
            {
                if (Surf.DrawingMode == DrawingModes.Highlighter || Surf.DrawingMode == DrawingModes.ExHighLighter)
                {
                    ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Highlighter : DrawingModes.ExHighLighter);
                }
                else if (Surf.DrawingMode == DrawingModes.Blur || Surf.DrawingMode == DrawingModes.ExBlur)
                {
                    ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Blur : DrawingModes.ExBlur);
                }
                else if (Surf.DrawingMode == DrawingModes.Pixelate || Surf.DrawingMode == DrawingModes.ExPixelate)
                {
                    ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Pixelate : DrawingModes.ExPixelate);
                }
                else if (Surf.DrawingMode == DrawingModes.Eraser || Surf.DrawingMode == DrawingModes.ExEraser)
                {
                    ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.ExEraser : DrawingModes.Eraser);
                }
                else if (Surf.DrawingMode == DrawingModes.Rect || Surf.DrawingMode == DrawingModes.Ellipse)
                {
                    Surf.DirectlyChangeField(FieldType.FILL, btnSelectOr.Checked);
                    if (btnSelectOr.Checked)
                    {
                        Surf.DirectlyChangeField(FieldType.FILL_COLOR, colorBox.SelectedColor);
                    }
                }
            };
			// Swaps blur and pixelate while keeping the current Select/brush variant. The
			// resulting mode change sets SmoothPrefered in UpdateCfgToolShow, which is what swaps
			// the icons.
			btnSmoothOr.Click += (a, b) => {
				if (Surf.DrawingMode == DrawingModes.Blur || Surf.DrawingMode == DrawingModes.ExBlur) {
					ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Pixelate : DrawingModes.ExPixelate);
				} else if (Surf.DrawingMode == DrawingModes.Pixelate || Surf.DrawingMode == DrawingModes.ExPixelate) {
					ChangeSurfaceDrawingMode(btnSelectOr.Checked ? DrawingModes.Blur : DrawingModes.ExBlur);
				}
			};
		}

		private void SwithSpecialDrawingModeToBrush() {
			// The try/finally clears the flag even if a mode change throws. Without that,
			// thickness buttons would never refresh again.
			try {
				suspendThicknessUpdate = true;
				if (Surf.DrawingMode == DrawingModes.Highlighter) {
					ChangeSurfaceDrawingMode(DrawingModes.ExHighLighter);
				} else if (Surf.DrawingMode == DrawingModes.Blur) {
					ChangeSurfaceDrawingMode(DrawingModes.ExBlur);
				} else if (Surf.DrawingMode == DrawingModes.Pixelate) {
					ChangeSurfaceDrawingMode(DrawingModes.ExPixelate);
				} else if (Surf.DrawingMode == DrawingModes.ExEraser) {
					ChangeSurfaceDrawingMode(DrawingModes.Eraser);
				}
			} finally {
				suspendThicknessUpdate = false;
			}
		}

		private void UpdateButtonShow() {
			// Each mode button is checked exactly when the mode belongs to its group. The
			// highlighter, text, eraser and blur buttons each cover several variants.
			if (Surf != null) {
				btnRect.Checked = Surf.DrawingMode == DrawingModes.Rect;
				btnEllipse.Checked = Surf.DrawingMode == DrawingModes.Ellipse;
				btnLine.Checked = Surf.DrawingMode == DrawingModes.Line;
				btnArrow.Checked = Surf.DrawingMode == DrawingModes.Arrow;
				btnCurveArrow.Checked = Surf.DrawingMode == DrawingModes.CurveArrow;
				btnBrush.Checked = Surf.DrawingMode == DrawingModes.Brush;
				btnHighlighter.Checked = Surf.DrawingMode == DrawingModes.Highlighter || Surf.DrawingMode == DrawingModes.ExHighLighter;
				btnText.Checked = Surf.DrawingMode == DrawingModes.Text || Surf.DrawingMode == DrawingModes.ImmediateText;
				btnEraser.Checked = Surf.DrawingMode == DrawingModes.Eraser || Surf.DrawingMode == DrawingModes.ExEraser;
                btnSerialNumber.Checked = Surf.DrawingMode == DrawingModes.SerialNumber;
				btnBlur.Checked = Surf.DrawingMode == DrawingModes.Blur || Surf.DrawingMode == DrawingModes.Pixelate || Surf.DrawingMode == DrawingModes.ExBlur || Surf.DrawingMode == DrawingModes.ExPixelate;

                foreach (QuickEditToolbarButton ctrl in new QuickEditToolbarButton[] {
                btnRect, btnEllipse, btnLine, btnArrow,
                btnCurveArrow, btnBrush, btnHighlighter, btnText, btnSerialNumber, btnBlur, btnEraser
                })
                {
                    // Only the first checked button is recorded.
                    if (ctrl.Checked)
                    {
                        checkedButton = ctrl.Name.ToString();
                        return;
                    }
                }
			}
		}

		#endregion

		#region INIT RESOURCES AND RENDER

		private void LoadFontSizes() {
			// Sizes are stored as strings. UpdateFontCtrls and the combo handler both work with
			// these strings, so any new entry must parse as a positive int.
			int[] sizes = new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96 };
			cboFontSize.Items.Clear();
			for (int i = 0; i < sizes.Length; i++) {
				cboFontSize.Items.Add(sizes[i].ToString());
			}
		}

		private void LoadVisualStyles() {
			btnRect.SetImages(ResMgr.Table.QuickEditToolbarRectNormal, ResMgr.Table.QuickEditToolbarRectHover, ResMgr.Table.QuickEditToolbarRectDown);
			btnEllipse.SetImages(ResMgr.Table.QuickEditToolbarEllipseNormal, ResMgr.Table.QuickEditToolbarEllipseHover, ResMgr.Table.QuickEditToolbarEllipseDown);
			btnLine.SetImages(ResMgr.Table.QuickEditToolbarLineNormal, ResMgr.Table.QuickEditToolbarLineHover, ResMgr.Table.QuickEditToolbarLineDown);
			btnArrow.SetImages(ResMgr.Table.QuickEditToolbarArrowNormal, ResMgr.Table.QuickEditToolbarArrowHover, ResMgr.Table.QuickEditToolbarArrowDown);
			btnCurveArrow.SetImages(ResMgr.Table.QuickEditToolbarCurveArrowNormal, ResMgr.Table.QuickEditToolbarCurveArrowHover, ResMgr.Table.QuickEditToolbarCurveArrowDown);
			btnBrush.SetImages(ResMgr.Table.QuickEditToolbarBrushNormal, ResMgr.Table.QuickEditToolbarBrushHover, ResMgr.Table.QuickEditToolbarBrushDown);
			btnHighlighter.SetImages(ResMgr.Table.QuickEditToolbarHighlighterNormal, ResMgr.Table.QuickEditToolbarHighlighterHover, ResMgr.Table.QuickEditToolbarHighlighterDown);
			btnText.SetImages(ResMgr.Table.QuickEditToolbarTextNormal, ResMgr.Table.QuickEditToolbarTextHover, ResMgr.Table.QuickEditToolbarTextDown);
		    	btnSerialNumber.SetImages(ResMgr.Table.QuickEditToolbarSeriesNormal, ResMgr.Table.QuickEditToolbarSeriesHover, ResMgr.Table.QuickEditToolbarSeriesDown);
			btnBlur.SetImages(ResMgr.Table.QuickEditToolbarPixelateNormal, ResMgr.Table.QuickEditToolbarPixelateHover, ResMgr.Table.QuickEditToolbarPixelateDown);
			btnEraser.SetImages(ResMgr.Table.QuickEditToolbarEraserNormal, ResMgr.Table.QuickEditToolbarEraserHover, ResMgr.Table.QuickEditToolbarEraserDown);
			btnUndo.SetImages(ResMgr.Table.QuickEditToolbarUndoNormal, ResMgr.Table.QuickEditToolbarUndoHover, ResMgr.Table.QuickEditToolbarUndoDown);
			btnAdvEdit.SetImages(ResMgr.Table.QuickEditToolbarAdvEditNormal, ResMgr.Table.QuickEditToolbarAdvEditHover, ResMgr.Table.QuickEditToolbarAdvEditDown);
			btnFinish.SetImages(ResMgr.Table.QuickEditToolbarFinishNormal, ResMgr.Table.QuickEditToolbarFinishHover, ResMgr.Table.QuickEditToolbarFinishDown);
			btnThin.SetImages(ResMgr.Table.QuickEditToolbarThinNormal, ResMgr.Table.QuickEditToolbarThinHover, ResMgr.Table.QuickEditToolbarThinDown);
			btnMiddle.SetImages(ResMgr.Table.QuickEditToolbarMiddleNormal, ResMgr.Table.QuickEditToolbarMiddleHover, ResMgr.Table.QuickEditToolbarMiddleDown);
			btnThick.SetImages(ResMgr.Table.QuickEditToolbarThickNormal, ResMgr.Table.QuickEditToolbarThickHover, ResMgr.Table.QuickEditToolbarThickDown);
			// Bold and italic use their normal image for all three states.
			btnBold.SetImages(ResMgr.Table.QuickEditToolbarBoldNormal, ResMgr.Table.QuickEditToolbarBoldNormal, ResMgr.Table.QuickEditToolbarBoldNormal);
			btnItalic.SetImages(ResMgr.Table.QuickEditToolbarItalicNormal, ResMgr.Table.QuickEditToolbarItalicNormal, ResMgr.Table.QuickEditToolbarItalicNormal);
			btnSelectOr.SetImages(ResMgr.Table.QuickEditToolbarSelectNormal, ResMgr.Table.QuickEditToolbarSelectHover, ResMgr.Table.QuickEditToolbarSelectDown);
			btnSmoothOr.SetImages(ResMgr.Table.QuickEditToolbarPixelateNormal, ResMgr.Table.QuickEditToolbarPixelateHover, ResMgr.Table.QuickEditToolbarPixelateDown);
			btnReset.SetImages(ResMgr.Table.QuickEditToolbarRedoNormal, ResMgr.Table.QuickEditToolbarRedoHover, ResMgr.Table.QuickEditToolbarRedoDown);

            // Shrinks every child of both panels by scaleSize. The result is truncated to int, so
            // a 36-pixel button becomes 32.
            for (int i = 0; i < pnlDrawing.Controls.Count; i++)
            {
                pnlDrawing.Controls[i].Size = new Size((int)(pnlDrawing.Controls[i].Size.Width * scaleSize), (int)(pnlDrawing.Controls[i].Size.Height * scaleSize));
            }
            for (int i = 0; i < pnlCfg.Controls.Count; i++)
            {
                pnlCfg.Controls[i].Size = new Size((int)(pnlCfg.Controls[i].Size.Width * scaleSize), (int)(pnlCfg.Controls[i].Size.Height * scaleSize));
            }
		}

		private void UpdateLayout() {
			this.SuspendLayout();
			// In inverse mode with settings showing, the settings row takes the top and the
			// drawing row sits at HighHeight minus its own height, 78 - 36 = 42 at 96 DPI. With
			// settings hidden the control is only LowHeight tall, so the drawing row goes to the
			// top.
			if (Inverse) {
				if (ShowCfg) {
					pnlCfg.Top = this.ClientRectangle.Top;
					pnlDrawing.Top = this.ClientRectangle.Top + HighHeight - pnlDrawing.Height;
				} else {
					pnlDrawing.Top = this.ClientRectangle.Top;
				}
			} else {
				// Normal mode keeps the drawing row on top and the settings row at the bottom of
				// the HighHeight space, whether or not it is visible.
				pnlDrawing.Top = this.ClientRectangle.Top;
				pnlCfg.Top = this.ClientRectangle.Top + HighHeight - pnlCfg.Height;
			}
			this.ResumeLayout();
		}

		private void UpdateDrawingLayout() {
			pnlDrawing.SuspendLayout();

			int left = pnlDrawing.ClientRectangle.Left;
			// Packs the buttons left to right in this fixed order, centered vertically. Each
			// starts where the previous one ended, so three 32-wide buttons end at left 96.
			foreach (Control ctrl in new Control[] {
				btnRect,
				btnEllipse,
				btnLine,
				btnArrow,
				btnCurveArrow,
                btnBrush,
                btnHighlighter,
                btnText,
                btnSerialNumber,
				btnBlur,
				btnEraser,
                seperator1,
                btnUndo,
                btnAdvEdit}) {
				ctrl.Location = new Point(left, pnlDrawing.ClientRectangle.Top + (pnlDrawing.ClientRectangle.Height - ctrl.Height) / 2);
				left += ctrl.Width;
			}

			// The finish button is appended only when ShowFinish is set, so it adds to the total
			// width only then.
			if (ShowFinish) {
				btnFinish.Visible = true;
				btnFinish.Location = new Point(left, pnlDrawing.ClientRectangle.Top + (pnlDrawing.ClientRectangle.Height - btnFinish.Height) / 2);
				left += btnFinish.Width;
			} else {
				btnFinish.Visible = false;
			}

			int right = left;
			// The control is exactly as wide as the drawing row.
			pnlDrawing.Width = right;
			this.Width = right;

			pnlDrawing.ResumeLayout();
		}

		private void UpdateCfgLayout() {
			pnlCfg.SuspendLayout();

			#region Reset the layout of those needing updating, and compute total width at same time.
			int left = pnlCfg.ClientRectangle.Left;
			// Only visible controls take space, so the row shrinks to fit the current mode. The
			// font combo gets a DPI-scaled 8-pixel gap on each side.
			foreach (Control ctrl in new Control[]{
                btnThin,
                btnMiddle,
                btnThick,
                btnSelectOr,
                btnBold,
                btnItalic,
                btnReset,
                cboFontSize,
                seperator2,
                btnSmoothOr,
                colorBox,
                scrollbar
            })
            {
                if (ctrl.Visible)
                {
                    if (ctrl == cboFontSize)
                    {
                        left += DpiProcessor.GetScaledValue(8, ScaleXY.X);
                    }
                    int top = pnlCfg.ClientRectangle.Top + (pnlCfg.ClientRectangle.Height - ctrl.Height) / 2;
                    ctrl.Location = new Point(left, top);
                    left += ctrl.Width;
                    if (ctrl == cboFontSize)
                    {
                        left += DpiProcessor.GetScaledValue(8, ScaleXY.X);
                    }
                }
            }

			int width = left;
			pnlCfg.Width = width;
			#endregion

			int x = GetTriangleX();
			// The settings row lines up with the drawing row's left edge when the checked tool
			// lies in the left half, and with its right edge otherwise. For a 400-wide row, x = 50
			// aligns left, while x = 300 gives Left = Right - pnlCfg.Width. The int.MinValue
			// sentinel fails the range test, so the position is left unchanged.
			if (x >= pnlDrawing.ClientRectangle.Left && x <= pnlDrawing.ClientRectangle.Right) {
				pnlCfg.Left = x < pnlDrawing.ClientRectangle.Left + pnlDrawing.ClientRectangle.Width / 2 ?
					pnlDrawing.Left : pnlDrawing.Right - pnlCfg.Width;
			}

			pnlCfg.ResumeLayout();
		}

		private void OnLanguageChanged() {
			btnRect.ToolTipText = LangEx.Get("PaintEditRectangle");
			btnEllipse.ToolTipText = LangEx.Get("PaintEditEllipse");
			btnLine.ToolTipText = LangEx.Get("PaintEditLine");
			btnBrush.ToolTipText = LangEx.Get("PaintEditPencil");
			btnArrow.ToolTipText = LangEx.Get("PaintEditArrow");
			btnCurveArrow.ToolTipText = LangEx.Get("PaintEditCurveArrow");
			btnText.ToolTipText = LangEx.Get("PaintEditText");
			btnHighlighter.ToolTipText = LangEx.Get("PaintEditHighLight");
			btnBlur.ToolTipText = LangEx.Get("BlurOrPixelate");
			btnEraser.ToolTipText = LangEx.Get("ImageEditorRibbonEraser");
			// The undo tooltip appends the keyboard shortcut to the localized text.
			btnUndo.ToolTipText = LangEx.Get("PaintEditUndo") + "(Ctrl+Z)";
			btnAdvEdit.ToolTipText = LangEx.Get("AdvancedCaptureAdvancedEdit");
			btnFinish.ToolTipText = LangEx.Get("FinishEdit");
			btnSerialNumber.ToolTipText = LangEx.Get("ImageEditorRibbonStep");
			btnThin.ToolTipText = LangEx.Get("PaintEditThin");
			btnMiddle.ToolTipText = LangEx.Get("PaintEditMedium");
			btnThick.ToolTipText = LangEx.Get("PaintEditThick");
			btnBold.ToolTipText = LangEx.Get("Bold");
			btnItalic.ToolTipText = LangEx.Get("Italic");
			btnSelectOr.ToolTipText = LangEx.Get("PaintEditRectangle");
			btnReset.ToolTipText = LangEx.Get("Rearrange");
		}



		#endregion

		#region CONTROLS RENDER

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.pnlDrawing = new System.Windows.Forms.Panel();
            this.btnFinish = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnCurveArrow = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.seperator1 = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarSeperator();
            this.btnAdvEdit = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnUndo = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnEraser = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnBlur = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnSerialNumber = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnText = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnHighlighter = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnBrush = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnArrow = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnLine = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnEllipse = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnRect = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.pnlCfg = new System.Windows.Forms.Panel();
            this.btnItalic = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnBold = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.cboFontSize = new Zenvitor.ScreenCapture.Controls.FlatComboBox();
            this.colorBox = new Zenvitor.ScreenCapture.Controls.QuickEditColorBox();
            this.scrollbar = new Zenvitor.ScreenCapture.Controls.QuickEditScrollbar();
            this.btnSmoothOr = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.seperator2 = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarSeperator();
            this.btnSelectOr = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnThick = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnMiddle = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnThin = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.btnReset = new Zenvitor.ScreenCapture.Controls.QuickEditToolbarButton();
            this.pnlDrawing.SuspendLayout();
            this.pnlCfg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDrawing
            // 
            this.pnlDrawing.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlDrawing.Controls.Add(this.btnFinish);
            this.pnlDrawing.Controls.Add(this.btnCurveArrow);
            this.pnlDrawing.Controls.Add(this.seperator1);
            this.pnlDrawing.Controls.Add(this.btnAdvEdit);
            this.pnlDrawing.Controls.Add(this.btnUndo);
            this.pnlDrawing.Controls.Add(this.btnEraser);
            this.pnlDrawing.Controls.Add(this.btnBlur);
            this.pnlDrawing.Controls.Add(this.btnSerialNumber);
            this.pnlDrawing.Controls.Add(this.btnText);
            this.pnlDrawing.Controls.Add(this.btnHighlighter);
            this.pnlDrawing.Controls.Add(this.btnBrush);
            this.pnlDrawing.Controls.Add(this.btnArrow);
            this.pnlDrawing.Controls.Add(this.btnLine);
            this.pnlDrawing.Controls.Add(this.btnEllipse);
            this.pnlDrawing.Controls.Add(this.btnRect);
            this.pnlDrawing.Location = new System.Drawing.Point(0, 0);
            this.pnlDrawing.Name = "pnlDrawing";
            this.pnlDrawing.Size = new System.Drawing.Size(300, 36);
            this.pnlDrawing.TabIndex = 0;
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.Transparent;
            this.btnFinish.Location = new System.Drawing.Point(421, 0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(36, 36);
            this.btnFinish.TabIndex = 25;
            this.btnFinish.ToolTipText = "";
            this.btnFinish.Visible = false;
            // 
            // btnCurveArrow
            // 
            this.btnCurveArrow.BackColor = System.Drawing.Color.Transparent;
            this.btnCurveArrow.Checkable = true;
            this.btnCurveArrow.Location = new System.Drawing.Point(245, 0);
            this.btnCurveArrow.Name = "btnCurveArrow";
            this.btnCurveArrow.Size = new System.Drawing.Size(36, 36);
            this.btnCurveArrow.TabIndex = 24;
            this.btnCurveArrow.ToolTipText = "";
            // 
            // seperator1
            // 
            this.seperator1.Location = new System.Drawing.Point(299, 3);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new System.Drawing.Size(3, 24);
            this.seperator1.TabIndex = 23;
            // 
            // btnAdvEdit
            // 
            this.btnAdvEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvEdit.Location = new System.Drawing.Point(375, 0);
            this.btnAdvEdit.Name = "btnAdvEdit";
            this.btnAdvEdit.Size = new System.Drawing.Size(36, 36);
            this.btnAdvEdit.TabIndex = 22;
            this.btnAdvEdit.ToolTipText = "";
            // 
            // btnUndo
            // 
            this.btnUndo.BackColor = System.Drawing.Color.Transparent;
            this.btnUndo.Location = new System.Drawing.Point(367, 0);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(36, 36);
            this.btnUndo.TabIndex = 21;
            this.btnUndo.ToolTipText = "";
            // 
            // btnEraser
            // 
            this.btnEraser.BackColor = System.Drawing.Color.Transparent;
            this.btnEraser.Checkable = true;
            this.btnEraser.Location = new System.Drawing.Point(224, 0);
            this.btnEraser.Name = "btnEraser";
            this.btnEraser.Size = new System.Drawing.Size(36, 36);
            this.btnEraser.TabIndex = 20;
            this.btnEraser.ToolTipText = "";
            // 
            // btnBlur
            // 
            this.btnBlur.BackColor = System.Drawing.Color.Transparent;
            this.btnBlur.Checkable = true;
            this.btnBlur.Location = new System.Drawing.Point(193, 0);
            this.btnBlur.Name = "btnBlur";
            this.btnBlur.Size = new System.Drawing.Size(36, 36);
            this.btnBlur.TabIndex = 19;
            this.btnBlur.ToolTipText = "";
            // 
            // btnSerialNumber
            // 
            this.btnSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnSerialNumber.Checkable = true;
            this.btnSerialNumber.Location = new System.Drawing.Point(169, 0);
            this.btnSerialNumber.Name = "btnSerialNumber";
            this.btnSerialNumber.Size = new System.Drawing.Size(36, 36);
            this.btnSerialNumber.TabIndex = 31;
            this.btnSerialNumber.ToolTipText = "";
            // 
            // btnText
            // 
            this.btnText.BackColor = System.Drawing.Color.Transparent;
            this.btnText.Checkable = true;
            this.btnText.Location = new System.Drawing.Point(148, 0);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(36, 36);
            this.btnText.TabIndex = 18;
            this.btnText.ToolTipText = "";
            // 
            // btnHighlighter
            // 
            this.btnHighlighter.BackColor = System.Drawing.Color.Transparent;
            this.btnHighlighter.Checkable = true;
            this.btnHighlighter.Location = new System.Drawing.Point(127, 0);
            this.btnHighlighter.Name = "btnHighlighter";
            this.btnHighlighter.Size = new System.Drawing.Size(36, 36);
            this.btnHighlighter.TabIndex = 17;
            this.btnHighlighter.ToolTipText = "";
            // 
            // btnBrush
            // 
            this.btnBrush.BackColor = System.Drawing.Color.Transparent;
            this.btnBrush.Checkable = true;
            this.btnBrush.Location = new System.Drawing.Point(106, 0);
            this.btnBrush.Name = "btnBrush";
            this.btnBrush.Size = new System.Drawing.Size(36, 36);
            this.btnBrush.TabIndex = 16;
            this.btnBrush.ToolTipText = "";
            // 
            // btnArrow
            // 
            this.btnArrow.BackColor = System.Drawing.Color.Transparent;
            this.btnArrow.Checkable = true;
            this.btnArrow.Location = new System.Drawing.Point(85, 0);
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Size = new System.Drawing.Size(36, 36);
            this.btnArrow.TabIndex = 15;
            this.btnArrow.ToolTipText = "";
            // 
            // btnLine
            // 
            this.btnLine.BackColor = System.Drawing.Color.Transparent;
            this.btnLine.Checkable = true;
            this.btnLine.Location = new System.Drawing.Point(64, 0);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(36, 36);
            this.btnLine.TabIndex = 14;
            this.btnLine.ToolTipText = "";
            // 
            // btnEllipse
            // 
            this.btnEllipse.BackColor = System.Drawing.Color.Transparent;
            this.btnEllipse.Checkable = true;
            this.btnEllipse.Location = new System.Drawing.Point(43, 0);
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(36, 36);
            this.btnEllipse.TabIndex = 13;
            this.btnEllipse.ToolTipText = "";
            // 
            // btnRect
            // 
            this.btnRect.BackColor = System.Drawing.Color.Transparent;
            this.btnRect.Checkable = true;
            this.btnRect.Location = new System.Drawing.Point(11, 0);
            this.btnRect.Name = "btnRect";
            this.btnRect.Size = new System.Drawing.Size(36, 36);
            this.btnRect.TabIndex = 12;
            this.btnRect.ToolTipText = "";
            // 
            // pnlCfg
            // 
            this.pnlCfg.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlCfg.Controls.Add(this.btnReset);
            this.pnlCfg.Controls.Add(this.btnItalic);
            this.pnlCfg.Controls.Add(this.btnBold);
            this.pnlCfg.Controls.Add(this.cboFontSize);
            this.pnlCfg.Controls.Add(this.colorBox);
            this.pnlCfg.Controls.Add(this.scrollbar);
            this.pnlCfg.Controls.Add(this.btnSmoothOr);
            this.pnlCfg.Controls.Add(this.seperator2);
            this.pnlCfg.Controls.Add(this.btnSelectOr);
            this.pnlCfg.Controls.Add(this.btnThick);
            this.pnlCfg.Controls.Add(this.btnMiddle);
            this.pnlCfg.Controls.Add(this.btnThin);
            this.pnlCfg.Location = new System.Drawing.Point(0, 42);
            this.pnlCfg.Name = "pnlCfg";
            this.pnlCfg.Size = new System.Drawing.Size(472, 36);
            this.pnlCfg.TabIndex = 1;
            this.pnlCfg.Visible = false;
            this.pnlCfg.VisibleChanged += new System.EventHandler(this.pnlCfg_VisibleChanged);
            // 
            // btnItalic
            // 
            this.btnItalic.BackColor = System.Drawing.Color.Transparent;
            this.btnItalic.Checkable = true;
            this.btnItalic.Location = new System.Drawing.Point(292, 0);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(36, 36);
            this.btnItalic.TabIndex = 30;
            this.btnItalic.ToolTipText = "";
            // 
            // btnBold
            // 
            this.btnBold.BackColor = System.Drawing.Color.Transparent;
            this.btnBold.Checkable = true;
            this.btnBold.Location = new System.Drawing.Point(266, 0);
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(36, 36);
            this.btnBold.TabIndex = 29;
            this.btnBold.ToolTipText = "";
            // 
            // cboFontSize
            // 
            this.cboFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFontSize.FormattingEnabled = true;
            this.cboFontSize.Location = new System.Drawing.Point(325, 9);
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(68, 22);
            this.cboFontSize.TabIndex = 28;
            this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.cboFontSize_SelectedIndexChanged);
            // 
            // colorBox
            // 
            this.colorBox.Location = new System.Drawing.Point(43, 1);
            this.colorBox.Name = "colorBox";
            this.colorBox.Size = new System.Drawing.Size(232, 32);
            this.colorBox.TabIndex = 27;
            this.colorBox.SelectedColorChanged += new System.EventHandler(this.colorBox_SelectedColorChanged);
            // 
            // scrollbar
            // 
            this.scrollbar.BackColor = System.Drawing.Color.Transparent;
            this.scrollbar.Location = new System.Drawing.Point(393, 9);
            this.scrollbar.MaxValue = 16;
            this.scrollbar.MinValue = 2;
            this.scrollbar.Name = "scrollbar";
            this.scrollbar.Size = new System.Drawing.Size(76, 16);
            this.scrollbar.TabIndex = 25;
            this.scrollbar.Value = 6;
            this.scrollbar.Visible = false;
            this.scrollbar.ValueChanged += new System.EventHandler(this.scrollbar_ValueChanged);
            // 
            // btnSmoothOr
            // 
            this.btnSmoothOr.BackColor = System.Drawing.Color.Transparent;
            this.btnSmoothOr.Location = new System.Drawing.Point(367, 0);
            this.btnSmoothOr.Name = "btnSmoothOr";
            this.btnSmoothOr.ShowSubArrow = true;
            this.btnSmoothOr.Size = new System.Drawing.Size(36, 36);
            this.btnSmoothOr.TabIndex = 24;
            this.btnSmoothOr.ToolTipText = "";
            this.btnSmoothOr.Visible = false;
            // 
            // seperator2
            // 
            this.seperator2.Location = new System.Drawing.Point(113, 9);
            this.seperator2.Name = "seperator2";
            this.seperator2.Size = new System.Drawing.Size(3, 24);
            this.seperator2.TabIndex = 24;
            // 
            // btnSelectOr
            // 
            this.btnSelectOr.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectOr.Checkable = true;
            this.btnSelectOr.DisableAutoUncheck = true;
            this.btnSelectOr.Location = new System.Drawing.Point(71, 0);
            this.btnSelectOr.Name = "btnSelectOr";
            this.btnSelectOr.Size = new System.Drawing.Size(36, 36);
            this.btnSelectOr.TabIndex = 16;
            this.btnSelectOr.ToolTipText = "";
            this.btnSelectOr.Visible = false;
            // 
            // btnThick
            // 
            this.btnThick.BackColor = System.Drawing.Color.Transparent;
            this.btnThick.Checkable = true;
            this.btnThick.DisableAutoUncheck = true;
            this.btnThick.Location = new System.Drawing.Point(55, 0);
            this.btnThick.Name = "btnThick";
            this.btnThick.Size = new System.Drawing.Size(36, 36);
            this.btnThick.TabIndex = 15;
            this.btnThick.ToolTipText = "";
            // 
            // btnMiddle
            // 
            this.btnMiddle.BackColor = System.Drawing.Color.Transparent;
            this.btnMiddle.Checkable = true;
            this.btnMiddle.DisableAutoUncheck = true;
            this.btnMiddle.Location = new System.Drawing.Point(29, 0);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Size = new System.Drawing.Size(36, 36);
            this.btnMiddle.TabIndex = 14;
            this.btnMiddle.ToolTipText = "";
            // 
            // btnThin
            // 
            this.btnThin.BackColor = System.Drawing.Color.Transparent;
            this.btnThin.Checkable = true;
            this.btnThin.DisableAutoUncheck = true;
            this.btnThin.Location = new System.Drawing.Point(11, 0);
            this.btnThin.Name = "btnThin";
            this.btnThin.Size = new System.Drawing.Size(36, 36);
            this.btnThin.TabIndex = 13;
            this.btnThin.ToolTipText = "";
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.DisableAutoUncheck = true;
            this.btnReset.Location = new System.Drawing.Point(75, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(36, 36);
            this.btnReset.TabIndex = 31;
            this.btnReset.ToolTipText = "";
            // 
            // QuickEditDrawTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlCfg);
            this.Controls.Add(this.pnlDrawing);
            this.Name = "QuickEditDrawTool";
            this.Size = new System.Drawing.Size(300, 78);
            this.pnlDrawing.ResumeLayout(false);
            this.pnlCfg.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the mode buttons plus undo, advanced edit and finish. It is laid out by
		/// UpdateDrawingLayout.
		/// </summary>
		private System.Windows.Forms.Panel pnlDrawing;
		private QuickEditToolbarSeperator seperator1;
		private QuickEditToolbarButton btnAdvEdit;
		private QuickEditToolbarButton btnUndo;
		private QuickEditToolbarButton btnEraser;
		private QuickEditToolbarButton btnBlur;
		private QuickEditToolbarButton btnText;
		private QuickEditToolbarButton btnHighlighter;
		private QuickEditToolbarButton btnBrush;
		private QuickEditToolbarButton btnArrow;
		private QuickEditToolbarButton btnLine;
		private QuickEditToolbarButton btnEllipse;
		private QuickEditToolbarButton btnRect;
		/// <summary>
		/// Holds the per-mode settings controls. It is shown by ShowCfg and packed by
		/// UpdateCfgLayout.
		/// </summary>
		private System.Windows.Forms.Panel pnlCfg;
		private QuickEditToolbarButton btnSmoothOr;
		private QuickEditToolbarSeperator seperator2;
		private QuickEditToolbarButton btnSelectOr;
		private QuickEditToolbarButton btnThick;
		private QuickEditToolbarButton btnMiddle;
		private QuickEditToolbarButton btnThin;
		private QuickEditScrollbar scrollbar;
		private QuickEditColorBox colorBox;
		private QuickEditToolbarButton btnCurveArrow;
		private FlatComboBox cboFontSize;
		private QuickEditToolbarButton btnFinish;
		private QuickEditToolbarButton btnItalic;
		private QuickEditToolbarButton btnBold;
		private QuickEditToolbarButton btnSerialNumber;
		private QuickEditToolbarButton btnReset;

		#endregion
	}
}
