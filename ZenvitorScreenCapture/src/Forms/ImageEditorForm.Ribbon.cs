using System;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture {
    /// <summary>
    /// The editor's ribbon: the orb menu and a tab of panels that act on the surface being edited and hand
    /// their operations to OnEditorOperation.
    /// </summary>
    public partial class ImageEditorForm {
        private RibbonNew ribbon;
        private RibbonPanelImageNew panelImage;
        private RibbonPanelStyleNew panelStyle;
        private RibbonPanelColorNew panelColor;
        private RibbonPanelFontNew panelFont;
        private RibbonPanelStepNew panelStep;
        private RibbonPanelBlurNew panelBlur;
        private RibbonPanelNew[] panels;

        partial void InitializeRibbon() {
            ribbon = new RibbonNew { Dock = DockStyle.Top, OwnerForm = this, OperHandler = OnEditorOperation };
            panelImage = new RibbonPanelImageNew { RequiringFieldHandler = GetRibbonFieldValue };
            panelStyle = new RibbonPanelStyleNew();
            panelColor = new RibbonPanelColorNew();
            panelFont = new RibbonPanelFontNew();
            panelStep = new RibbonPanelStepNew();
            panelBlur = new RibbonPanelBlurNew();
            panels = new RibbonPanelNew[] { panelImage, panelStyle, panelColor, panelFont, panelStep, panelBlur, new RibbonPanelShowNew(), new RibbonPanelOthersNew() };
            RibbonTabNew tab = new RibbonTabNew { TitleText = LangEx.Get("ButtonEdit") };
            foreach (RibbonPanelNew panel in panels) {
                panel.OwnerForm = this;
                panel.OperHandler = OnEditorOperation;
                tab.AddPanel(panel);
            }
            ribbon.AddTab(tab);
            ribbon.OnEditingSurfaceChanged(null, null);
            Controls.Add(ribbon);
            // The ribbon carries these commands, so the older duplicates are not shown; the vertical
            // alignment has no text element that takes it.
            foreach (ToolStripItem item in new ToolStripItem[] { menuFile, menuMoreEffects, menuMoreOper, tsOperBtnRotate, tsOperBtnMagnify,
                    tsOperBtnRotateMinify, tsPropLabelFillColor, tsPropLabelLineColor, tsPropSplitBtnLineWidth, tsPropSplitBtnArrowHead,
                    tsPropLabelLineFont, tsPropCBLineFont, tsPropLabelSize, tsPropCBSize, tsPropBtnBold, tsPropBtnItalic, tsPropBtnUnderline, tsPropDDBtnVAlign }) {
                item.Visible = false;
            }
            // The panels' own Visible compares with what is shown, so it takes effect once the window is.
            Shown += (sender, e) => UpdateRibbonPanels();
        }

        partial void OnRibbonSurfaceChanged(EditSurface oldSurf, EditSurface newSurf) {
            if (oldSurf != null) {
                oldSurf.DrawingModeChanged -= OnRibbonSurfaceDrawingModeChanged;
                oldSurf.SurfaceMessage -= OnRibbonSurfaceMessage;
            }
            if (newSurf != null) {
                newSurf.DrawingModeChanged += OnRibbonSurfaceDrawingModeChanged;
                newSurf.SurfaceMessage += OnRibbonSurfaceMessage;
            }
            ribbon.OnEditingSurfaceChanged(oldSurf, newSurf);
            foreach (RibbonPanelNew panel in panels) {
                panel.EditingSurface = newSurf;
            }
            UpdateRibbonPanels();
        }

        private void OnRibbonSurfaceDrawingModeChanged(object sender, SurfaceDrawingModeEventArgs e) {
            UpdateRibbonPanels();
        }

        private void OnRibbonSurfaceMessage(object sender, SurfaceMessageEventArgs e) {
            if (e.MessageType == SurfaceMessageType.SelectionChanged) {
                UpdateRibbonPanels();
            }
        }

        /// <summary>
        /// The font, step and blur panels show only with their tools; the others follow what can be changed.
        /// </summary>
        private void UpdateRibbonPanels() {
            DrawingModes mode = edittingSurface == null ? DrawingModes.None : edittingSurface.DrawingMode;
            panelFont.Visible = mode == DrawingModes.Text || mode == DrawingModes.AutosizeText || mode == DrawingModes.ImmediateText;
            panelStep.Visible = mode == DrawingModes.Step;
            panelBlur.Visible = mode == DrawingModes.Blur || mode == DrawingModes.ExBlur || mode == DrawingModes.Pixelate
                || mode == DrawingModes.ExPixelate || mode == DrawingModes.Filter;
            panelStyle.ManualUpdate();
            panelColor.ManualUpdate();
            panelImage.EnableCorp(edittingSurface != null && edittingSurface.HasSelectPart);
        }

        /// <summary>
        /// The image panel's border takes the line width and colour chosen in the ribbon.
        /// </summary>
        private int GetRibbonFieldValue(string fieldName) {
            switch (fieldName) {
                case "LineWidth":
                    return panelStyle.LineWidth;
                case "SelectedForeColor":
                    return panelColor.SelectedForeColor.ToArgb();
                default:
                    return 0;
            }
        }
    }
}
