/*
 * Provides an image-editor ribbon panel for stroke style: drop-down buttons for line width, dash
 * style and line-end style, and toggle buttons for shadow and fill. Each setting is a property
 * whose setter, on a real change, updates its button and raises PropertyChanged. OnBindProperties
 * ties those properties two-way to the matching fields of an edit surface. UpdateLayout rebuilds
 * every menu whenever the language changes, and a menu click parses the chosen item's value back
 * into its property. ManualUpdate enables only the buttons whose field the current selection, or
 * else the element being drawn, carries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Controls
{
    public class RibbonPanelStyleNew : RibbonPanelNew
    {
        private DashStyle lineDashStyle;
        /// <summary>
        /// Starts at 2, the same width the width-menu click handler falls back to when an item's
        /// value does not parse.
        /// </summary>
        private int lineWidth = 2;
        private bool useShadow;
        private bool useFillColor;
        private HeadEndStyle headEndStyle;
        /// <summary>
        /// A single instance reused across every menu rebuild and always appended as the last entry
        /// of the width menu; it opens the custom-width dialog instead of carrying a numeric value.
        /// </summary>
        private readonly ToolStripMenuItemEx customLineWidthItem = new ToolStripMenuItemEx();

        private IContainer components;
        private DropDownButton btnWidth;
        private DropDownButton btnStyle;
        private DropDownButton btnLineEnd;
        private EditModeButton btnShadow;
        private EditModeButton btnFill;
        private ContextMenuStripEx cmsWidth;
        private ContextMenuStripEx cmsStyle;
        private ContextMenuStripEx cmsLineEnd;
        private ToolStripMenuItem toolStripMenuItem2;

        /// <summary>
        /// Gets or sets LineDashStyle.
        /// </summary>
        public DashStyle LineDashStyle
        {
            get { return lineDashStyle; }
            set
            {
                // Assigning the current value does nothing; only a real change reselects the
                // drop-down item and raises PropertyChanged.
                if (lineDashStyle != value)
                {
                    lineDashStyle = value;
                    OnLineDashStyleChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets LineWidth.
        /// </summary>
        public int LineWidth
        {
            get { return lineWidth; }
            set
            {
                // Same pattern as LineDashStyle: an unchanged width raises nothing and leaves the
                // button as it is.
                if (lineWidth != value)
                {
                    lineWidth = value;
                    OnLineWidthChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether this is a shadow-surface.
        /// </summary>
        public bool UseShadow
        {
            get { return useShadow; }
            set
            {
                // Only a change flips the toggle's selected look and raises PropertyChanged.
                if (useShadow != value)
                {
                    useShadow = value;
                    OnUseShadowChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether this is a fill-surface.
        /// </summary>
        public bool UseFillColor
        {
            get { return useFillColor; }
            set
            {
                if (useFillColor != value)
                {
                    useFillColor = value;
                    OnUseFillColorChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets HeadEndStyle.
        /// </summary>
        public HeadEndStyle HeadEndStyle
        {
            get { return headEndStyle; }
            set
            {
                if (headEndStyle != value)
                {
                    headEndStyle = value;
                    OnHeadEndStyleChanged();
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the menus exist before their renderers are
        /// assigned. The style and line-end menus get DPI-scaled image sizes of 16 and 24; the
        /// width menu keeps the renderer's default because its items carry no images.
        /// OnLanguageChanged then fills all three menus.
        /// </summary>
        public RibbonPanelStyleNew()
        {
            this.InitializeComponent();
            this.cmsStyle.Renderer = new AdvcapMainMenuRender() { ImageSize = DpiProcessor.GetScaledSize(16, 16) };
            this.cmsWidth.Renderer = new AdvcapMainMenuRender();
            this.cmsLineEnd.Renderer = new AdvcapMainMenuRender() { ImageSize = DpiProcessor.GetScaledSize(24, 24) };
            this.OnLanguageChanged();
        }

        /// <summary>
        /// All five bindings share one validator built from the surface. Each binding pairs a panel
        /// property with the surface field of the same meaning. When surf is null only the base
        /// runs and nothing is bound.
        /// </summary>
        protected override void OnBindProperties(EditSurface surf)
        {
            base.OnBindProperties(surf);
            if (surf != null)
            {
                EditingSurfaceValidator validator = new EditingSurfaceValidator(surf);
                new BidirectionalBinding(this, "LineDashStyle", surf.FieldAggregator.GetField(FieldType.LINE_STYLE),
                                         "Value", validator);
                new BidirectionalBinding(this, "LineWidth", surf.FieldAggregator.GetField(FieldType.LINE_THICKNESS),
                                         "Value", validator);
                new BidirectionalBinding(this, "HeadEndStyle", surf.FieldAggregator.GetField(FieldType.HEADEND_STYLE),
                                         "Value", validator);
                new BidirectionalBinding(this, "UseShadow", surf.FieldAggregator.GetField(FieldType.SHADOW),
                                         "Value", validator);
                new BidirectionalBinding(this, "UseFillColor", surf.FieldAggregator.GetField(FieldType.FILL),
                                         "Value", validator);
            }
        }

        #region Create dynamic contents

        // Buton items for setting dash style
        private void CreateLineDashStyleItems()
        {
            // Turns the numeric value stored on each item into localized text; any value not
            // listed, Solid included, gets the Solid label.
            RibbonPanelNew.TextFormatter formatter = delegate(int val)
            {
                switch (val)
                {
                    case (int)DashStyle.Dash:
                        return LangEx.Get("ImageEditorLineStylesDash");
                    case (int)DashStyle.Dot:
                        return LangEx.Get("ImageEditorLineStylesDot");
                    case (int)DashStyle.DashDot:
                        return LangEx.Get("ImageEditorLineStylesDashDot");
                    case (int)DashStyle.DashDotDot:
                        return LangEx.Get("ImageEditorLineStylesDashDotDot");
                    default:
                        return LangEx.Get("ImageEditorLineStylesSolid");
                }
            };
            // The values and images arrays are parallel: the image at each index belongs to the
            // value at the same index, so reordering one means reordering the other.
            int[] values = new int[] { (int)DashStyle.Solid, (int)DashStyle.Dash, 
                                       (int)DashStyle.Dot, (int)DashStyle.DashDot, (int)DashStyle.DashDotDot };
            Image[] images = new Image[] { Resources.editor_ribbtn_solid, Resources.editor_ribbtn_dash, 
                                           Resources.editor_ribbtn_dot, Resources.editor_ribbtn_dashdot,
                                           Resources.editor_ribbtn_dashdotdot };
            // The style handler sits on ItemClick only while CreateDropDownItems runs. Removing it
            // afterwards keeps it off ItemClick when the width and line-end menus are built, and
            // each of those builders does the same with its own handler.
            this.ItemClick += new EventHandler(this.btnStyle_DropDownItemClicked);
            this.CreateDropDownItems(this.btnStyle, values, (int)this.LineDashStyle, images, formatter);
            this.ItemClick -= new EventHandler(this.btnStyle_DropDownItemClicked);
            // Rebuilding replaces the items, so the current style is selected again and
            // PropertyChanged is re-raised.
            this.OnLineDashStyleChanged();
        }

        // Buton items for setting line width
        private void CreateLineWidthItems()
        {
            // line width items
            RibbonPanelNew.TextFormatter formatter = delegate(int val)
            {
                return val.ToString() + "px";
            };

            // line widths.
            List<int> values = new List<int>();
            // Builds one entry per whole pixel from 1 to EditorMaxLineWidth inclusive; with a
            // maximum of 10 the menu shows 1px through 10px. If the maximum is below 1 the list is
            // empty and only the custom entry remains.
            for (int i = 1; i <= AppConfig.EditorMaxLineWidth; i++)
            {
                values.Add(i);
            }
            this.ItemClick += new EventHandler(this.btnWidth_DropDownItemClicked);
            this.CreateDropDownItems(this.btnWidth, values.ToArray(), this.LineWidth, null, formatter);
            // Removing before adding keeps exactly one Click subscription on the reused custom
            // item, however many times the menus are rebuilt.
            this.customLineWidthItem.Click -= new EventHandler(this.btnWidth_DropDownItemClicked);
            this.customLineWidthItem.Click += new EventHandler(this.btnWidth_DropDownItemClicked);
            // Inserting at Items.Count appends, so the custom entry always comes after the numeric
            // widths.
            this.btnWidth.DropDownMenu.Items.Insert(this.btnWidth.DropDownMenu.Items.Count, this.customLineWidthItem);
            this.ItemClick -= new EventHandler(this.btnWidth_DropDownItemClicked);
        }

        // Buton items for setting line headend style
        private void CreateLineHeadEndStyles()
        {
            RibbonPanelNew.TextFormatter formatter = delegate(int val)
            {
                switch (val)
                {
                    case (int)HeadEndStyle.StartArrow:
                        return LangEx.Get("ImageEditorLineStylesStartArrow");
                    case (int)HeadEndStyle.EndArrow:
                        return LangEx.Get("ImageEditorLineStylesEndArrow");
                    case (int)HeadEndStyle.BothArrow:
                        return LangEx.Get("ImageEditorLineStylesBothArrow");
                    case (int)HeadEndStyle.StartDot:
                        return LangEx.Get("ImageEditorLineStylesStartDot");
                    case (int)HeadEndStyle.EndDot:
                        return LangEx.Get("ImageEditorLineStylesEndDot");
                    case (int)HeadEndStyle.BothDot:
                        return LangEx.Get("ImageEditorLineStylesBothDot");
                    default:
                        return LangEx.Get("ImageEditorLineStylesNoneHead");
                }
            };
            // Parallel to the images array below, index for index, exactly as in the dash-style
            // builder.
            int[] values = new int[] { (int)HeadEndStyle.NoneHead, 
                                       (int)HeadEndStyle.StartArrow, (int)HeadEndStyle.EndArrow, 
                                       (int)HeadEndStyle.BothArrow, (int)HeadEndStyle.StartDot, 
                                       (int)HeadEndStyle.EndDot, (int)HeadEndStyle.BothDot};
            Image[] images = new Image[] { ResMgr.Table.Solid1, ResMgr.Table.ArrowStartDot, ResMgr.Table.ArrowEndDot, ResMgr.Table.ArrowAllDot,
            ResMgr.Table.Dotleft, ResMgr.Table.Dotright, ResMgr.Table.Dotall};
            this.ItemClick += new EventHandler(this.btnLineEnd_DropDownItemClicked);
            this.CreateDropDownItems(this.btnLineEnd, values, (int)this.HeadEndStyle, images, formatter);
            this.ItemClick -= new EventHandler(this.btnLineEnd_DropDownItemClicked);
            this.OnHeadEndStyleChanged();
        }

        #endregion

        #region Update contents

        // When line-dash-style changed, raising PropertyChanged event.
        private void OnLineDashStyleChanged()
        {
            // Items are matched by the enum's number written as a string; DashStyle.Dot is 2, so
            // the item whose value is "2" gets selected.
            int val = (int)this.LineDashStyle;
            this.SelectDropDownItem(this.btnStyle, val.ToString(), true);
            this.RaisePropertyChanged("LineDashStyle");
        }

        // When line-width changed, raising PropertyChanged event. 
        private void OnLineWidthChanged()
        {
            // No menu item exists above EditorMaxLineWidth. In that case the button text is set
            // directly; with a maximum of 10, a custom width of 15 shows "15px".
            this.SelectDropDownItem(this.btnWidth, this.LineWidth.ToString(), false);
            if (this.LineWidth > AppConfig.EditorMaxLineWidth)
            {
                this.btnWidth.Text = this.LineWidth.ToString() + "px";
            }
            this.RaisePropertyChanged("LineWidth");
        }

        // When use-shadow changed, raising PropertyChanged events.
        private void OnUseShadowChanged()
        {
            this.btnShadow.IsSelected = this.useShadow;
            this.RaisePropertyChanged("UseShadow");
        }

        // When use-fill-color changed, raising PropertyChanged events.
        private void OnUseFillColorChanged()
        {
            this.btnFill.IsSelected = this.useFillColor;
            this.RaisePropertyChanged("UseFillColor");
        }

        // When head-end-style changed, raising PropertyChanged events
        private void OnHeadEndStyleChanged()
        {
            int val = (int)this.HeadEndStyle;
            this.SelectDropDownItem(this.btnLineEnd, val.ToString(), true);
            this.RaisePropertyChanged("HeadEndStyle");
        }

        #endregion

        #region Inherited control methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Fonts are set before OnLanguageChanged rebuilds the menus, so the rebuilt buttons
            // are laid out with the new font.
            this.btnStyle.Font = btnWidth.Font = btnLineEnd.Font = Fonts.Font12;
            this.OnLanguageChanged();
        }

        #endregion
        /// <summary>
        /// The selection takes priority: if elements are selected, each button is enabled only when
        /// the selection has its field. With no selection, the not-yet-drawn element decides
        /// instead. With neither, or with no surface at all, all five buttons are disabled.
        /// </summary>
        public void ManualUpdate()
        {
            if (EditingSurface != null)
            {
                if (EditingSurface.HasSelectedElements)
                {
                    var list = EditingSurface.SelectedElements;
                    btnWidth.Enabled = list.HasField(FieldType.LINE_THICKNESS);
                    btnStyle.Enabled = list.HasField(FieldType.LINE_STYLE);
                    btnLineEnd.Enabled = list.HasField(FieldType.HEADEND_STYLE);
                    btnShadow.Enabled = list.HasField(FieldType.SHADOW);
                    btnFill.Enabled = list.HasField(FieldType.FILL);
                }
                else if (EditingSurface.UndrawnElement != null)
                {
                    var drawable = EditingSurface.UndrawnElement;
                    btnWidth.Enabled = drawable.HasField(FieldType.LINE_THICKNESS);
                    btnStyle.Enabled = drawable.HasField(FieldType.LINE_STYLE);
                    btnLineEnd.Enabled = drawable.HasField(FieldType.HEADEND_STYLE);
                    btnShadow.Enabled = drawable.HasField(FieldType.SHADOW);
                    btnFill.Enabled = drawable.HasField(FieldType.FILL);
                }
                else
                {
                    btnWidth.Enabled = btnStyle.Enabled = btnLineEnd.Enabled = btnShadow.Enabled = btnFill.Enabled = false;
                }
            }
            else
            {
                btnWidth.Enabled = btnStyle.Enabled = btnLineEnd.Enabled = btnShadow.Enabled = btnFill.Enabled = false;
            }
        }

        /// <summary>
        /// The custom item's text is set before UpdateLayout, so the rebuilt width menu appends it
        /// with the new language.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            // languages
            this.TitleText = LangEx.Get("ImageEditorRibbonStyles");
            this.btnStyle.SetToolTip(LangEx.Get("ImageEditorLineStylesLineStyle"));
            this.btnWidth.SetToolTip(LangEx.Get("ImageEditorLineStylesLineWidth"));
            this.btnFill.SetToolTip(LangEx.Get("ImageEditorRibbonFill"));
            this.btnShadow.SetToolTip(LangEx.Get("ImageEditorRibbonShadow"));
            this.btnLineEnd.SetToolTip(LangEx.Get("LineCap"));
            this.customLineWidthItem.Text = LangEx.Get("CommCustom");

            // layouts
            this.UpdateLayout();
        }

        /// <summary>
        /// Layout is suspended so that rebuilding all three menus and swapping every image causes a
        /// single layout pass at ResumeLayout.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            this.CreateLineWidthItems();
            this.CreateLineDashStyleItems();
            this.CreateLineHeadEndStyles();
            this.btnFill.ImageSize = this.btnShadow.ImageSize = this.btnWidth.ImageSize =
                DpiProcessor.GetScaledSize(20, 20);
            this.btnStyle.ImageSize = DpiProcessor.GetScaledSize(20, 20);
            this.btnLineEnd.ImageSize = DpiProcessor.GetScaledSize(20, 20);
            this.btnFill.SetImage(ResMgr.Table.FillB, ResMgr.Table.FillBHover, ResMgr.Table.FillBDown);
            this.btnShadow.SetImage(ResMgr.Table.Shadow, ResMgr.Table.ShadowHover, ResMgr.Table.ShadowDown);
            this.btnWidth.SetImage(ResMgr.Table.BSelect, ResMgr.Table.BSelectHover, ResMgr.Table.BSelectDown);
            this.btnStyle.SetImage(ResMgr.Table.Solid, ResMgr.Table.SolidHover, ResMgr.Table.SolidDown);
            this.btnLineEnd.SetImage(ResMgr.Table.Solid, ResMgr.Table.SolidHover, ResMgr.Table.SolidDown);
            this.Invalidate();
            this.ResumeLayout();
        }

        /// <summary>
        /// Clears the selected look of only the three drop-down buttons; shadow and fill keep their
        /// state because it mirrors their properties.
        /// </summary>
        private void ResetBtn()
        {
            this.btnWidth.IsSelected = this.btnStyle.IsSelected = this.btnLineEnd.IsSelected = false;
        }
        /// <summary>
        /// Toggling UseShadow always changes it, so OnUseShadowChanged runs and sets IsSelected to
        /// the new value, overriding the true set just before. If shadow was on, one click turns it
        /// off and leaves the button deselected.
        /// </summary>
        private void btnShadow_ButtonClick(object sender, EventArgs e)
        {
            this.ResetBtn();
            this.btnShadow.IsSelected = true;
            this.UseShadow = !this.UseShadow;
        }

        /// <summary>
        /// Same sequence as the shadow click: after the toggle, the fill button's selected look
        /// ends up equal to the new UseFillColor.
        /// </summary>
        private void btnFill_ButtonClick(object sender, EventArgs e)
        {
            this.ResetBtn();
            this.btnFill.IsSelected = true;
            this.UseFillColor = !this.UseFillColor;
        }

        /// <summary>
        /// Only ToolStripMenuItemEx senders carry a value. A value that is not an integer returns
        /// early, before the button is redrawn; any other sender just redraws the button.
        /// </summary>
        private void btnLineEnd_DropDownItemClicked(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItemEx)
            {
                var str = (sender as ToolStripMenuItemEx).Value;
                int val;
                if (!int.TryParse(str, out val)) return;
                try
                {
                    this.HeadEndStyle = (HeadEndStyle)val;
                }
                catch { }
            }
            this.btnLineEnd.Invalidate();
        }

        /// <summary>
        /// Same parsing as the line-end handler, but the number is cast to DashStyle; "3", for
        /// example, becomes DashDot.
        /// </summary>
        private void btnStyle_DropDownItemClicked(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItemEx)
            {
                var str = (sender as ToolStripMenuItemEx).Value;
                int val;
                if (!int.TryParse(str, out val)) return;
                try
                {
                    this.LineDashStyle = (DashStyle)val;
                }
                catch { }
            }
            this.btnStyle.Invalidate();
        }

        private void btnWidth_DropDownItemClicked(object sender, EventArgs e)
        {
            // The custom item is itself a ToolStripMenuItemEx, so it has to be tested first;
            // otherwise its value would be parsed as a width.
            if (sender == this.customLineWidthItem && this.customLineWidthItem != null)
            {
                this.SetCustomLineWidth();
            }
            else if (sender is ToolStripMenuItemEx)
            {
                ToolStripMenuItemEx item = sender as ToolStripMenuItemEx;
                int val = 2;
                // A value that does not parse falls back to 2, the same as the field's initial
                // width.
                this.LineWidth = int.TryParse(item.Value, out val) ? val : 2;
            }
            this.btnWidth.Invalidate();
        }

        /// <summary>
        /// The dialog opens seeded with the current width. It centers on OwnerForm when there is
        /// one and on the screen otherwise, and only an OK result writes the width back. The using
        /// block disposes the form either way.
        /// </summary>
        private void SetCustomLineWidth()
        {
            using (LineWidthForm theForm = new LineWidthForm())
            {
                theForm.Value = this.LineWidth;
                theForm.StartPosition = OwnerForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                if (theForm.ShowDialog(OwnerForm) == DialogResult.OK)
                {
                    this.LineWidth = theForm.Value;
                }
            }
        }

        /// <summary>
        /// Marks only this button as the active drop-down; the line width itself changes only
        /// through the menu.
        /// </summary>
        private void btnWidth_ButtonClick(object sender, EventArgs e)
        {
            this.ResetBtn();
            this.btnWidth.IsSelected = true;
        }

        private void btnStyle_ButtonClick(object sender, EventArgs e)
        {
            this.ResetBtn();
            this.btnStyle.IsSelected = true;
        }

        private void btnLineEnd_ButtonClick(object sender, EventArgs e)
        {
            this.ResetBtn();
            this.btnLineEnd.IsSelected = true;
        }

        /// <summary>
        /// Shadow and fill are placed a scaled 10 units to the right of whichever of the line-end
        /// and style buttons reaches further, and the panel ends 4 scaled units past the fill
        /// button. If those scale to 10 and 4, with Right values of 93 and 79, Left becomes 103;
        /// the 24-wide fill button then ends at 127 and the panel width is 131.
        /// </summary>
        private void btnLineEnd_WidthChange()
        {
            this.btnShadow.Left =
                btnFill.Left = (btnLineEnd.Right > btnStyle.Right ? btnLineEnd.Right : btnStyle.Right) +
                               DpiProcessor.GetScaledValue(10, ScaleXY.X);
            this.Width = btnFill.Right + DpiProcessor.GetScaledValue(4, ScaleXY.X);
        }

        /// <summary>
        /// Same placement as for a line-end width change, because either of the two buttons can be
        /// the wider one.
        /// </summary>
        private void btnStyle_WidthChange()
        {
            this.btnShadow.Left =
                btnFill.Left = (btnLineEnd.Right > btnStyle.Right ? btnLineEnd.Right : btnStyle.Right) +
                               DpiProcessor.GetScaledValue(10, ScaleXY.X);
            this.Width = btnFill.Right + DpiProcessor.GetScaledValue(4, ScaleXY.X);
        }

        /// <summary>
        /// Releases the designer container's components before the base control releases its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the width, style and line-end drop-downs at x 18 and the shadow and fill toggles
        /// at x 126. The drop-down image sizes start at zero and are replaced in UpdateLayout. Only
        /// the style and line-end buttons subscribe to WidthChange, so a width change on either of
        /// them repositions the toggles and resizes the panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RibbonPanelStyleNew));
            this.btnFill = new EditModeButton();
            this.btnShadow = new EditModeButton();
            this.btnLineEnd = new DropDownButton();
            this.cmsLineEnd = new ContextMenuStripEx();
            this.btnStyle = new DropDownButton();
            this.cmsStyle = new ContextMenuStripEx();
            this.btnWidth = new DropDownButton();
            this.cmsWidth = new ContextMenuStripEx();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.cmsWidth.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFill
            // 
            this.btnFill.DownImage = null;
            this.btnFill.HoverImage = null;
            this.btnFill.ImageSize = new Size(20, 20);
            this.btnFill.IsSelected = false;
            this.btnFill.Location = new Point(126, 45);
            this.btnFill.Name = "btnFill";
            this.btnFill.NormalImage = null;
            this.btnFill.Size = new Size(24, 24);
            this.btnFill.TabIndex = 4;
            this.btnFill.ButtonClick += new EventHandler(this.btnFill_ButtonClick);
            // 
            // btnShadow
            // 
            this.btnShadow.DownImage = null;
            this.btnShadow.HoverImage = null;
            this.btnShadow.ImageSize = new Size(20, 20);
            this.btnShadow.IsSelected = false;
            this.btnShadow.Location = new Point(126, 16);
            this.btnShadow.Name = "btnShadow";
            this.btnShadow.NormalImage = null;
            this.btnShadow.Size = new Size(24, 24);
            this.btnShadow.TabIndex = 3;
            this.btnShadow.ButtonClick += new EventHandler(this.btnShadow_ButtonClick);
            // 
            // btnLineEnd
            // 
            this.btnLineEnd.Check = false;
            this.btnLineEnd.DisableImage = null;
            this.btnLineEnd.DownArrowImage = (Image)resources.GetObject("btnLineEnd.DownArrowImage");
            this.btnLineEnd.DownImage = null;
            this.btnLineEnd.DropDownMenu = this.cmsLineEnd;
            this.btnLineEnd.DropDownRect = new Rectangle(0, 12, 75, 20);
            this.btnLineEnd.HoverArrowImage = (Image)resources.GetObject("btnLineEnd.HoverArrowImage");
            this.btnLineEnd.HoverImage = null;
            this.btnLineEnd.ImageSize = new Size(0, 0);
            this.btnLineEnd.IsSelected = false;
            this.btnLineEnd.Location = new Point(18, 70);
            this.btnLineEnd.Name = "btnLineEnd";
            this.btnLineEnd.NormalArrowImage = (Image)resources.GetObject("btnLineEnd.NormalArrowImage");
            this.btnLineEnd.NormalImage = null;
            this.btnLineEnd.ShowArrow = true;
            this.btnLineEnd.Size = new Size(75, 20);
            this.btnLineEnd.SpaceLeft = 0;
            this.btnLineEnd.SpaceRight = 0;
            this.btnLineEnd.TabIndex = 2;
            this.btnLineEnd.WidthChange += new Action(this.btnLineEnd_WidthChange);
            this.btnLineEnd.ButtonClick += new EventHandler(this.btnLineEnd_ButtonClick);
            // 
            // cmsLineEnd
            // 
            this.cmsLineEnd.Name = "cmsLineEnd";
            this.cmsLineEnd.Size = new Size(61, 4);
            // 
            // btnStyle
            // 
            this.btnStyle.Check = false;
            this.btnStyle.DisableImage = null;
            this.btnStyle.DownArrowImage = (Image)resources.GetObject("btnStyle.DownArrowImage");
            this.btnStyle.DownImage = null;
            this.btnStyle.DropDownMenu = this.cmsStyle;
            this.btnStyle.DropDownRect = new Rectangle(0, 12, 61, 20);
            this.btnStyle.HoverArrowImage = (Image)resources.GetObject("btnStyle.HoverArrowImage");
            this.btnStyle.HoverImage = null;
            this.btnStyle.ImageSize = new Size(0, 0);
            this.btnStyle.IsSelected = false;
            this.btnStyle.Location = new Point(18, 42);
            this.btnStyle.Name = "btnStyle";
            this.btnStyle.NormalArrowImage = (Image)resources.GetObject("btnStyle.NormalArrowImage");
            this.btnStyle.NormalImage = null;
            this.btnStyle.ShowArrow = true;
            this.btnStyle.Size = new Size(61, 20);
            this.btnStyle.SpaceLeft = 0;
            this.btnStyle.SpaceRight = 0;
            this.btnStyle.TabIndex = 1;
            this.btnStyle.WidthChange += new Action(this.btnStyle_WidthChange);
            this.btnStyle.ButtonClick += new EventHandler(this.btnStyle_ButtonClick);
            // 
            // cmsStyle
            // 
            this.cmsStyle.Name = "cmsStyle";
            this.cmsStyle.Size = new Size(61, 4);
            // 
            // btnWidth
            // 
            this.btnWidth.Check = false;
            this.btnWidth.DisableImage = null;
            this.btnWidth.DownArrowImage = (Image)resources.GetObject("btnWidth.DownArrowImage");
            this.btnWidth.DownImage = null;
            this.btnWidth.DropDownMenu = this.cmsWidth;
            this.btnWidth.DropDownRect = new Rectangle(0, 12, 61, 20);
            this.btnWidth.HoverArrowImage = (Image)resources.GetObject("btnWidth.HoverArrowImage");
            this.btnWidth.HoverImage = null;
            this.btnWidth.ImageSize = new Size(0, 0);
            this.btnWidth.IsSelected = false;
            this.btnWidth.Location = new Point(18, 14);
            this.btnWidth.Name = "btnWidth";
            this.btnWidth.NormalArrowImage = (Image)resources.GetObject("btnWidth.NormalArrowImage");
            this.btnWidth.NormalImage = null;
            this.btnWidth.ShowArrow = true;
            this.btnWidth.Size = new Size(61, 20);
            this.btnWidth.SpaceLeft = 0;
            this.btnWidth.SpaceRight = 0;
            this.btnWidth.TabIndex = 0;
            this.btnWidth.ButtonClick += new EventHandler(this.btnWidth_ButtonClick);
            // 
            // cmsWidth
            // 
            this.cmsWidth.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem2 });
            this.cmsWidth.Name = "cmsWidth";
            this.cmsWidth.Size = new Size(69, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(68, 22);
            // 
            // RibbonPanelStyleNew
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnFill);
            this.Controls.Add(this.btnShadow);
            this.Controls.Add(this.btnLineEnd);
            this.Controls.Add(this.btnStyle);
            this.Controls.Add(this.btnWidth);
            this.Name = "RibbonPanelStyleNew";
            this.Size = new Size(151, 138);
            this.cmsWidth.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
