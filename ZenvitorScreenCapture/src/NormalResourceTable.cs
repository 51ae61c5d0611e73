/*
 * Supplies the default UI images and the application icon through IResourceTable, as read-only
 * properties that each forward to one stored resource. Nearly every getter reads a member of
 * ResourceMgr.ResourceAdv; the share region also reads ResourceMgr.ResourceComm, and AppIcon reads
 * Properties.Resources. The class holds no fields and caches nothing, so every read goes back to
 * the resource manager, and whatever object or null comes back is passed on unchanged. Many
 * buttons come as Normal, Hover and Down triples, and a number of resources back more than one
 * property, so replacing one resource image changes every property that reads it. AppIcon is the
 * one virtual member, so a derived table can change the icon while keeping all the images.
 */
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly. It has no
    /// constructor, fields or instance state, so separate instances return identical results and
    /// can be created freely. Each getter below is a single return with no null check or fallback.
    /// </summary>
    class NormalResourceTable : IResourceTable
    {
        #region IResourceTable 成员

        #region 快速编辑工具栏相关

        /// <summary>
        /// Pairs the H property with the resource named verticelDividingLine, while the V property
        /// below reads horDividingLine. Code that draws the separators gets these images exactly as
        /// paired here, so renaming either resource means updating this pair together.
        /// </summary>
        public Image QuickEditToolbarSeperatorH
        {
            get { return ResourceMgr.ResourceAdv.verticelDividingLine; }
        }

        public Image QuickEditToolbarSeperatorV
        {
            get { return ResourceMgr.ResourceAdv.horDividingLine; }
        }

        /// <summary>
        /// Rectangle tool triple: Normal, Hover and Down map to square_normal, square_hover and
        /// square_down. SquareNormal, SquareHover and SquareDown further down read the same three
        /// resources, so replacing a square_* image changes both sets of callers.
        /// </summary>
        public Image QuickEditToolbarRectNormal
        {
            get { return ResourceMgr.ResourceAdv.square_normal; }
        }

        public Image QuickEditToolbarRectHover
        {
            get { return ResourceMgr.ResourceAdv.square_hover; }
        }

        public Image QuickEditToolbarRectDown
        {
            get { return ResourceMgr.ResourceAdv.square_down; }
        }

        /// <summary>
        /// Ellipse tool triple backed by ellipse_normal, ellipse_hover and ellipse_down, which
        /// EllipseNormal, EllipseHover and EllipseDown also return. The plain Ellipse property
        /// elsewhere reads the separate ellipse resource and is not part of this set.
        /// </summary>
        public Image QuickEditToolbarEllipseNormal
        {
            get { return ResourceMgr.ResourceAdv.ellipse_normal; }
        }

        public Image QuickEditToolbarEllipseHover
        {
            get { return ResourceMgr.ResourceAdv.ellipse_hover; }
        }

        public Image QuickEditToolbarEllipseDown
        {
            get { return ResourceMgr.ResourceAdv.ellipse_down; }
        }

        /// <summary>
        /// Line tool triple, shared with LineNormal, LineHover and LineDown later in the class;
        /// both sets read line_normal, line_hover and line_down.
        /// </summary>
        public Image QuickEditToolbarLineNormal
        {
            get { return ResourceMgr.ResourceAdv.line_normal; }
        }

        public Image QuickEditToolbarLineHover
        {
            get { return ResourceMgr.ResourceAdv.line_hover; }
        }

        public Image QuickEditToolbarLineDown
        {
            get { return ResourceMgr.ResourceAdv.line_down; }
        }

        /// <summary>
        /// Arrow tool triple; ArrowNormal, ArrowHover and ArrowDown near the end read the same
        /// arrow_* resources. These differ from ArrowRight, ArrowUP and the ArrowStart and ArrowEnd
        /// sets, which have their own resources.
        /// </summary>
        public Image QuickEditToolbarArrowNormal
        {
            get { return ResourceMgr.ResourceAdv.arrow_normal; }
        }

        public Image QuickEditToolbarArrowHover
        {
            get { return ResourceMgr.ResourceAdv.arrow_hover; }
        }

        public Image QuickEditToolbarArrowDown
        {
            get { return ResourceMgr.ResourceAdv.arrow_down; }
        }

        /// <summary>
        /// Brush tool triple backed by brush_normal, brush_hover and brush_down, which BrushNormal,
        /// BrushHover and BrushDown also return.
        /// </summary>
        public Image QuickEditToolbarBrushNormal
        {
            get { return ResourceMgr.ResourceAdv.brush_normal; }
        }

        public Image QuickEditToolbarBrushHover
        {
            get { return ResourceMgr.ResourceAdv.brush_hover; }
        }

        public Image QuickEditToolbarBrushDown
        {
            get { return ResourceMgr.ResourceAdv.brush_down; }
        }

        /// <summary>
        /// Highlighter tool triple reads the markerPen_* resources. The property names and resource
        /// names differ, so search by resource name when tracing where an image is used.
        /// </summary>
        public Image QuickEditToolbarHighlighterNormal
        {
            get { return ResourceMgr.ResourceAdv.markerPen_normal; }
        }

        public Image QuickEditToolbarHighlighterHover
        {
            get { return ResourceMgr.ResourceAdv.markerPen_hover; }
        }

        public Image QuickEditToolbarHighlighterDown
        {
            get { return ResourceMgr.ResourceAdv.markerPen_down; }
        }

        /// <summary>
        /// Text tool triple reads font_normal, font_hover and font_down, the same resources that
        /// FontNormal, FontHover and FontDown return later.
        /// </summary>
        public Image QuickEditToolbarTextNormal
        {
            get { return ResourceMgr.ResourceAdv.font_normal; }
        }

        public Image QuickEditToolbarTextHover
        {
            get { return ResourceMgr.ResourceAdv.font_hover; }
        }

        public Image QuickEditToolbarTextDown
        {
            get { return ResourceMgr.ResourceAdv.font_down; }
        }

        /// <summary>
        /// Numbering tool triple uses resources without a _normal suffix: number, numberHover and
        /// numberDown. Number, NumberHover and NumberDown near the middle of the class return these
        /// same three resources, so both sets change together.
        /// </summary>
        public Image QuickEditToolbarSeriesNormal
        {
            get { return ResourceMgr.ResourceAdv.number; }
        }

        public Image QuickEditToolbarSeriesHover
        {
            get { return ResourceMgr.ResourceAdv.numberHover; }
        }

        public Image QuickEditToolbarSeriesDown
        {
            get { return ResourceMgr.ResourceAdv.numberDown; }
        }

        /// <summary>
        /// Blur tool triple over blur_*; BlurNormal, BlurHover and BlurDown repeat the mapping.
        /// </summary>
        public Image QuickEditToolbarBlurNormal
        {
            get { return ResourceMgr.ResourceAdv.blur_normal; }
        }

        public Image QuickEditToolbarBlurHover
        {
            get { return ResourceMgr.ResourceAdv.blur_hover; }
        }

        public Image QuickEditToolbarBlurDown
        {
            get { return ResourceMgr.ResourceAdv.blur_down; }
        }

        /// <summary>
        /// Pixelate tool triple reads the mosaic_* resources, which MosaicNormal, MosaicHover and
        /// MosaicDown also expose.
        /// </summary>
        public Image QuickEditToolbarPixelateNormal
        {
            get { return ResourceMgr.ResourceAdv.mosaic_normal; }
        }

        public Image QuickEditToolbarPixelateHover
        {
            get { return ResourceMgr.ResourceAdv.mosaic_hover; }
        }

        public Image QuickEditToolbarPixelateDown
        {
            get { return ResourceMgr.ResourceAdv.mosaic_down; }
        }

        /// <summary>
        /// Eraser triple over eraser_*, repeated by EraserNormal, EraserHover and EraserDown.
        /// </summary>
        public Image QuickEditToolbarEraserNormal
        {
            get { return ResourceMgr.ResourceAdv.eraser_normal; }
        }

        public Image QuickEditToolbarEraserHover
        {
            get { return ResourceMgr.ResourceAdv.eraser_hover; }
        }

        public Image QuickEditToolbarEraserDown
        {
            get { return ResourceMgr.ResourceAdv.eraser_down; }
        }

        /// <summary>
        /// Undo triple reads undo_normal, undo_hover and undo_down; the floating menu undo icons
        /// further down come from separate small_undo_* resources.
        /// </summary>
        public Image QuickEditToolbarUndoNormal
        {
            get { return ResourceMgr.ResourceAdv.undo_normal; }
        }

        public Image QuickEditToolbarUndoHover
        {
            get { return ResourceMgr.ResourceAdv.undo_hover; }
        }

        public Image QuickEditToolbarUndoDown
        {
            get { return ResourceMgr.ResourceAdv.undo_down; }
        }

        /// <summary>
        /// Advanced edit triple reads edit_normal, edit_hover and edit_down.
        /// </summary>
        public Image QuickEditToolbarAdvEditNormal
        {
            get { return ResourceMgr.ResourceAdv.edit_normal; }
        }

        public Image QuickEditToolbarAdvEditHover
        {
            get { return ResourceMgr.ResourceAdv.edit_hover; }
        }

        public Image QuickEditToolbarAdvEditDown
        {
            get { return ResourceMgr.ResourceAdv.edit_down; }
        }

        /// <summary>
        /// Scrollbar dot triple that sits inside the toolbar region; it reads controlDot_normal,
        /// controlDot_hover and controlDot_down.
        /// </summary>
        public Image QuickEditScrollbarDotNormal
        {
            get { return ResourceMgr.ResourceAdv.controlDot_normal; }
        }

        public Image QuickEditScrollbarDotHover
        {
            get { return ResourceMgr.ResourceAdv.controlDot_hover; }
        }

        public Image QuickEditScrollbarDotDown
        {
            get { return ResourceMgr.ResourceAdv.controlDot_down; }
        }

        /// <summary>
        /// Stroke width triples: Thin, Middle and Thick read _4pxDot_*, _6pxDot_* and _10pxDot_*
        /// respectively. The resource names carry a leading underscore because a C# identifier
        /// cannot begin with a digit.
        /// </summary>
        public Image QuickEditToolbarThinNormal
        {
            get { return ResourceMgr.ResourceAdv._4pxDot_normal; }
        }

        public Image QuickEditToolbarThinHover
        {
            get { return ResourceMgr.ResourceAdv._4pxDot_hover; }
        }

        public Image QuickEditToolbarThinDown
        {
            get { return ResourceMgr.ResourceAdv._4pxDot_down; }
        }

        public Image QuickEditToolbarMiddleNormal
        {
            get { return ResourceMgr.ResourceAdv._6pxDot_normal; }
        }

        public Image QuickEditToolbarMiddleHover
        {
            get { return ResourceMgr.ResourceAdv._6pxDot_hover; }
        }

        public Image QuickEditToolbarMiddleDown
        {
            get { return ResourceMgr.ResourceAdv._6pxDot_down; }
        }

        public Image QuickEditToolbarThickNormal
        {
            get { return ResourceMgr.ResourceAdv._10pxDot_normal; }
        }

        public Image QuickEditToolbarThickHover
        {
            get { return ResourceMgr.ResourceAdv._10pxDot_hover; }
        }

        public Image QuickEditToolbarThickDown
        {
            get { return ResourceMgr.ResourceAdv._10pxDot_down; }
        }

        /// <summary>
        /// In QuickEditToolbarDropDown, Drop is the control and Down is the pressed state. It reads
        /// dropDown_down, just as the Normal and Hover entries read dropDown_normal and
        /// dropDown_hover.
        /// </summary>
        public Image QuickEditToolbarDropNormal
        {
            get { return ResourceMgr.ResourceAdv.dropDown_normal; }
        }

        public Image QuickEditToolbarDropHover
        {
            get { return ResourceMgr.ResourceAdv.dropDown_hover; }
        }

        public Image QuickEditToolbarDropDown
        {
            get { return ResourceMgr.ResourceAdv.dropDown_down; }
        }

        /// <summary>
        /// Selection tool triple reads selection_*; the separate Select, SelectHover and SelectDown
        /// properties later read the select resources instead.
        /// </summary>
        public Image QuickEditToolbarSelectNormal
        {
            get { return ResourceMgr.ResourceAdv.selection_normal; }
        }

        public Image QuickEditToolbarSelectHover
        {
            get { return ResourceMgr.ResourceAdv.selection_hover; }
        }

        public Image QuickEditToolbarSelectDown
        {
            get { return ResourceMgr.ResourceAdv.selection_down; }
        }

        /// <summary>
        /// Redo triple reads redoNumber, redoNumberHover and redoNumberDown, not the redo,
        /// redoHover and redoDown resources that Redo, RedoHover and RedoDown return further down.
        /// </summary>
        public Image QuickEditToolbarRedoNormal
        {
            get { return ResourceMgr.ResourceAdv.redoNumber; }
        }

        public Image QuickEditToolbarRedoHover
        {
            get { return ResourceMgr.ResourceAdv.redoNumberHover; }
        }

        public Image QuickEditToolbarRedoDown
        {
            get { return ResourceMgr.ResourceAdv.redoNumberDown; }
        }

        /// <summary>
        /// Close triple for the toolbar reads close_*; the pin window, window frame, floating menu
        /// and upload popup each read their own close images.
        /// </summary>
        public Image QuickEditToolbarCloseNormal
        {
            get { return ResourceMgr.ResourceAdv.close_normal; }
        }

        public Image QuickEditToolbarCloseHover
        {
            get { return ResourceMgr.ResourceAdv.close_hover; }
        }

        public Image QuickEditToolbarCloseDown
        {
            get { return ResourceMgr.ResourceAdv.close_down; }
        }

        /// <summary>
        /// Share and email triples follow the same name_normal, name_hover, name_down scheme as the
        /// rest of the toolbar.
        /// </summary>
        public Image QuickEditToolbarShareNormal
        {
            get { return ResourceMgr.ResourceAdv.share_normal; }
        }

        public Image QuickEditToolbarShareHover
        {
            get { return ResourceMgr.ResourceAdv.share_hover; }
        }

        public Image QuickEditToolbarShareDown
        {
            get { return ResourceMgr.ResourceAdv.share_down; }
        }

        public Image QuickEditToolbarEmailNormal
        {
            get { return ResourceMgr.ResourceAdv.email_normal; }
        }

        public Image QuickEditToolbarEmailHover
        {
            get { return ResourceMgr.ResourceAdv.email_hover; }
        }

        public Image QuickEditToolbarEmailDown
        {
            get { return ResourceMgr.ResourceAdv.email_down; }
        }

        /// <summary>
        /// Upload triple over upload_*, also returned by UploadNormal, UploadHover and UploadDown;
        /// Upload2Normal and Upload2Hover read the separate uploadNormal and uploadHover resources.
        /// </summary>
        public Image QuickEditToolbarUploadNormal
        {
            get { return ResourceMgr.ResourceAdv.upload_normal; }
        }

        public Image QuickEditToolbarUploadHover
        {
            get { return ResourceMgr.ResourceAdv.upload_hover; }
        }

        public Image QuickEditToolbarUploadDown
        {
            get { return ResourceMgr.ResourceAdv.upload_down; }
        }

        /// <summary>
        /// Pin triple reads pin_*; the pin window's own close button and its ratio background come
        /// from dinClose_* and pin_percent instead.
        /// </summary>
        public Image QuickEditToolbarPinNormal
        {
            get { return ResourceMgr.ResourceAdv.pin_normal; }
        }

        public Image QuickEditToolbarPinHover
        {
            get { return ResourceMgr.ResourceAdv.pin_hover; }
        }

        public Image QuickEditToolbarPinDown
        {
            get { return ResourceMgr.ResourceAdv.pin_down; }
        }

        /// <summary>
        /// Save triple over save_*, also returned by SaveNormal, SaveHover and SaveDown. SaveBlack
        /// and the SaveAll, SaveAs and SaveClip sets read different resources.
        /// </summary>
        public Image QuickEditToolbarSaveNormal
        {
            get { return ResourceMgr.ResourceAdv.save_normal; }
        }

        public Image QuickEditToolbarSaveHover
        {
            get { return ResourceMgr.ResourceAdv.save_hover; }
        }

        public Image QuickEditToolbarSaveDown
        {
            get { return ResourceMgr.ResourceAdv.save_down; }
        }

        /// <summary>
        /// Copy triple over copy_*; the floating menu's copy icons read small_copy_* instead.
        /// </summary>
        public Image QuickEditToolbarCopyNormal
        {
            get { return ResourceMgr.ResourceAdv.copy_normal; }
        }

        public Image QuickEditToolbarCopyHover
        {
            get { return ResourceMgr.ResourceAdv.copy_hover; }
        }

        public Image QuickEditToolbarCopyDown
        {
            get { return ResourceMgr.ResourceAdv.copy_down; }
        }

        /// <summary>
        /// OCR triple reads ocr_normal, ocr_hover and ocr_down, while the standalone Ocr property
        /// reads the unsuffixed ocr resource.
        /// </summary>
        public Image QuickEditToolbarOcrNormal
        {
            get { return ResourceMgr.ResourceAdv.ocr_normal; }
        }

        public Image QuickEditToolbarOcrHover
        {
            get { return ResourceMgr.ResourceAdv.ocr_hover; }
        }

        public Image QuickEditToolbarOcrDown
        {
            get { return ResourceMgr.ResourceAdv.ocr_down; }
        }

        /// <summary>
        /// AI triple reads ai_normal, ai_hover and ai_down.
        /// </summary>
        public Image QuickEditToolbarAiNormal
        {
            get { return ResourceMgr.ResourceAdv.ai_normal; }
        }

        public Image QuickEditToolbarAiHover
        {
            get { return ResourceMgr.ResourceAdv.ai_hover; }
        }

        public Image QuickEditToolbarAiDown
        {
            get { return ResourceMgr.ResourceAdv.ai_down; }
        }

        /// <summary>
        /// Cutout Normal reads cutout, and both Hover and Down read cutout_hover, so the hovered
        /// and pressed looks are the same image; replacing cutout_hover changes both states.
        /// </summary>
        public Image QuickEditToolbarCutoutNormal
        {
            get { return ResourceMgr.ResourceAdv.cutout; }
        }

        public Image QuickEditToolbarCutoutHover
        {
            get { return ResourceMgr.ResourceAdv.cutout_hover; }
        }

        public Image QuickEditToolbarCutoutDown
        {
            get { return ResourceMgr.ResourceAdv.cutout_hover; }
        }

        /// <summary>
        /// Same layout as the cutout entries: clearly for Normal, and clearly_hover for both Hover
        /// and Down.
        /// </summary>
        public Image QuickEditToolbarClearlyNormal
        {
            get { return ResourceMgr.ResourceAdv.clearly; }
        }

        public Image QuickEditToolbarClearlyHover
        {
            get { return ResourceMgr.ResourceAdv.clearly_hover; }
        }

        public Image QuickEditToolbarClearlyDown
        {
            get { return ResourceMgr.ResourceAdv.clearly_hover; }
        }

        /// <summary>
        /// Normal reads remove_watermark; Hover and Down both read remove_watermark_hover.
        /// </summary>
        public Image QuickEditToolbarRemoveWatermarkNormal
        {
            get { return ResourceMgr.ResourceAdv.remove_watermark; }
        }

        public Image QuickEditToolbarRemoveWatermarkHover
        {
            get { return ResourceMgr.ResourceAdv.remove_watermark_hover; }
        }

        public Image QuickEditToolbarRemoveWatermarkDown
        {
            get { return ResourceMgr.ResourceAdv.remove_watermark_hover; }
        }

        /// <summary>
        /// Social share triples: Facebook reads facebook_*, Twitter reads twinter_*, GooglePlus
        /// reads google_* and Pinterest reads pinster_*. The share region further down returns
        /// separate single images for these targets.
        /// </summary>
        public Image QuickEditToolbarFacebookNormal
        {
            get { return ResourceMgr.ResourceAdv.facebook_normal; }
        }

        public Image QuickEditToolbarFacebookHover
        {
            get { return ResourceMgr.ResourceAdv.facebook_hover; }
        }

        public Image QuickEditToolbarFacebookDown
        {
            get { return ResourceMgr.ResourceAdv.facebook_down; }
        }

        public Image QuickEditToolbarTwitterNormal
        {
            get { return ResourceMgr.ResourceAdv.twinter_normal; }
        }

        public Image QuickEditToolbarTwitterHover
        {
            get { return ResourceMgr.ResourceAdv.twinter_hover; }
        }

        public Image QuickEditToolbarTwitterDown
        {
            get { return ResourceMgr.ResourceAdv.twinter_down; }
        }

        public Image QuickEditToolbarGooglePlusNormal
        {
            get { return ResourceMgr.ResourceAdv.google_normal; }
        }

        public Image QuickEditToolbarGooglePlusHover
        {
            get { return ResourceMgr.ResourceAdv.google_hover; }
        }

        public Image QuickEditToolbarGooglePlusDown
        {
            get { return ResourceMgr.ResourceAdv.google_down; }
        }

        public Image QuickEditToolbarPinterestNormal
        {
            get { return ResourceMgr.ResourceAdv.pinster_normal; }
        }

        public Image QuickEditToolbarPinterestHover
        {
            get { return ResourceMgr.ResourceAdv.pinster_hover; }
        }

        public Image QuickEditToolbarPinterestDown
        {
            get { return ResourceMgr.ResourceAdv.pinster_down; }
        }

        /// <summary>
        /// Curve arrow triple reads freeArrow_*; the resource names use Free where the properties
        /// use Curve.
        /// </summary>
        public Image QuickEditToolbarCurveArrowNormal
        {
            get { return ResourceMgr.ResourceAdv.freeArrow_normal; }
        }

        public Image QuickEditToolbarCurveArrowHover
        {
            get { return ResourceMgr.ResourceAdv.freeArrow_hover; }
        }

        public Image QuickEditToolbarCurveArrowDown
        {
            get { return ResourceMgr.ResourceAdv.freeArrow_down; }
        }

        /// <summary>
        /// Fullscreen reads screen_all_* while Unfullscreen below reads screen_in_*, so the two
        /// button faces come from distinct resource sets.
        /// </summary>
        public Image QuickEditToolbarFullscreenNormal
        {
            get { return ResourceMgr.ResourceAdv.screen_all_normal; }
        }

        public Image QuickEditToolbarFullscreenHover
        {
            get { return ResourceMgr.ResourceAdv.screen_all_hover; }
        }

        public Image QuickEditToolbarFullscreenDown
        {
            get { return ResourceMgr.ResourceAdv.screen_all_down; }
        }

        public Image QuickEditToolbarUnfullscreenNormal
        {
            get { return ResourceMgr.ResourceAdv.screen_in_normal; }
        }

        public Image QuickEditToolbarUnfullscreenHover
        {
            get { return ResourceMgr.ResourceAdv.screen_in_hover; }
        }

        public Image QuickEditToolbarUnfullscreenDown
        {
            get { return ResourceMgr.ResourceAdv.screen_in_down; }
        }

        /// <summary>
        /// Finish triple reads ok_normal, ok_hover and ok_down; the single OkBalck image later is a
        /// separate resource.
        /// </summary>
        public Image QuickEditToolbarFinishNormal
        {
            get { return ResourceMgr.ResourceAdv.ok_normal; }
        }

        public Image QuickEditToolbarFinishHover
        {
            get { return ResourceMgr.ResourceAdv.ok_hover; }
        }

        public Image QuickEditToolbarFinishDown
        {
            get { return ResourceMgr.ResourceAdv.ok_down; }
        }

        /// <summary>
        /// Bold and Italic triples read fontBold_* and italic_* and are the last entries of the
        /// quick edit toolbar region.
        /// </summary>
        public Image QuickEditToolbarBoldNormal
        {
            get { return ResourceMgr.ResourceAdv.fontBold_normal; }
        }

        public Image QuickEditToolbarBoldHover
        {
            get { return ResourceMgr.ResourceAdv.fontBold_hover; }
        }

        public Image QuickEditToolbarBoldDown
        {
            get { return ResourceMgr.ResourceAdv.fontBold_down; }
        }

        public Image QuickEditToolbarItalicNormal
        {
            get { return ResourceMgr.ResourceAdv.italic_normal; }
        }

        public Image QuickEditToolbarItalicHover
        {
            get { return ResourceMgr.ResourceAdv.italic_hover; }
        }

        public Image QuickEditToolbarItalicDown
        {
            get { return ResourceMgr.ResourceAdv.italic_down; }
        }
        #endregion

        #region 放大镜相关
        /// <summary>
        /// Magnifier region: one background image plus a two-state cross marker. ZoomerCrossDown
        /// reads targetConvert and ZoomerCrossUp reads target, so this control uses Down and Up
        /// rather than a Normal, Hover, Down triple.
        /// </summary>
        public Image ZoomerBackground
        {
            get { return ResourceMgr.ResourceAdv.cross_background; }
        }

        public Image ZoomerCrossDown
        {
            get { return ResourceMgr.ResourceAdv.targetConvert; }
        }

        public Image ZoomerCrossUp
        {
            get { return ResourceMgr.ResourceAdv.target; }
        }
        #endregion

        #region 十字光标
        /// <summary>
        /// Cross cursor image from the cross resource; CrossLine and the MenuCrossHair entries read
        /// other resources.
        /// </summary>
        public Image Cross
        {
            get { return ResourceMgr.ResourceAdv.cross; }
        }
        #endregion

        #region 钉图窗口相关
        /// <summary>
        /// Pin window close triple reads dinClose_nomal, dinClose_hover and dinClose_down; the
        /// Normal resource name is spelled nomal, so use that spelling when looking it up.
        /// </summary>
        public Image PinWindowCloseNormal
        {
            get { return ResourceMgr.ResourceAdv.dinClose_nomal; }
        }

        public Image PinWindowCloseHover
        {
            get { return ResourceMgr.ResourceAdv.dinClose_hover; }
        }

        public Image PinWindowCloseDown
        {
            get { return ResourceMgr.ResourceAdv.dinClose_down; }
        }
        #endregion

        #region 钉图窗口上显示的比例数字背景
        /// <summary>
        /// Single background image behind the ratio number on a pin window, read from pin_percent;
        /// it has no hover or pressed state.
        /// </summary>
        public Image PinRatioBackground
        {
            get { return ResourceMgr.ResourceAdv.pin_percent; }
        }
        #endregion

        #region 普通窗口相关
        /// <summary>
        /// Window frame buttons: close reads topClose, topCloseHover and topCloseDown, with the
        /// unsuffixed resource serving as the normal state. Min, message and account follow the
        /// same top-prefixed scheme.
        /// </summary>
        public Image FrameCloseBtnNormal
        {
            get { return ResourceMgr.ResourceAdv.topClose; }
        }

        public Image FrameCloseBtnHover
        {
            get { return ResourceMgr.ResourceAdv.topCloseHover; }
        }

        public Image FrameCloseBtnDown
        {
            get { return ResourceMgr.ResourceAdv.topCloseDown; }
        }

        public Image FrameMinBtnNormal
        {
            get { return ResourceMgr.ResourceAdv.topMin; }
        }

        public Image FrameMinBtnHover
        {
            get { return ResourceMgr.ResourceAdv.topMinHover; }
        }

        public Image FrameMinBtnDown
        {
            get { return ResourceMgr.ResourceAdv.topMinDown; }
        }

        /// <summary>
        /// Maximize reads max, maxHover and maxDown, and restore reads ori, oriHover and oriDown;
        /// these two triples lack the top prefix the other frame buttons use.
        /// </summary>
        public Image FrameMaxBtnNormal
        {
            get { return ResourceMgr.ResourceAdv.max; }
        }

        public Image FrameMaxBtnHover
        {
            get { return ResourceMgr.ResourceAdv.maxHover; }
        }

        public Image FrameMaxBtnDown
        {
            get { return ResourceMgr.ResourceAdv.maxDown; }
        }

        public Image FrameRestoreBtnNormal
        {
            get { return ResourceMgr.ResourceAdv.ori; }
        }

        public Image FrameRestoreBtnHover
        {
            get { return ResourceMgr.ResourceAdv.oriHover; }
        }

        public Image FrameRestoreBtnDown
        {
            get { return ResourceMgr.ResourceAdv.oriDown; }
        }

        public Image FrameMessageBtnNormal
        {
            get { return ResourceMgr.ResourceAdv.topMessage; }
        }

        public Image FrameMessageBtnHover
        {
            get { return ResourceMgr.ResourceAdv.topMessageHover; }
        }

        public Image FrameMessageBtnDown
        {
            get { return ResourceMgr.ResourceAdv.topMessageDown; }
        }

        /// <summary>
        /// Account button reads the topUser resources rather than resources named after accounts.
        /// </summary>
        public Image FrameAccountBtnNormal
        {
            get { return ResourceMgr.ResourceAdv.topUser; }
        }

        public Image FrameAccountBtnHover
        {
            get { return ResourceMgr.ResourceAdv.topUserHover; }
        }

        public Image FrameAccountBtnDown
        {
            get { return ResourceMgr.ResourceAdv.topUserDown; }
        }

        /// <summary>
        /// Account and message alert images are single-state and read alert_account and
        /// alert_message; the separate Alert property reads the plain alert resource.
        /// </summary>
        public Image FrameAccountAlert
        {
            get { return ResourceMgr.ResourceAdv.alert_account; }
        }

        public Image FrameMessageAlert
        {
            get { return ResourceMgr.ResourceAdv.alert_message; }
        }
        #endregion

        #region 悬浮菜单相关
        /// <summary>
        /// Floating menu icons have only Normal and Hover states, with no Down entry, and read the
        /// small_* resources.
        /// </summary>
        public Image MenuCloseNormal
        {
            get { return ResourceMgr.ResourceAdv.small_close_normal; }
        }

        public Image MenuCloseHover
        {
            get { return ResourceMgr.ResourceAdv.small_close_hover; }
        }

        public Image MenuUndoNormal
        {
            get { return ResourceMgr.ResourceAdv.small_undo_normal; }
        }

        public Image MenuUndoHover
        {
            get { return ResourceMgr.ResourceAdv.small_undo_hover; }
        }

        public Image MenuSaveNormal
        {
            get { return ResourceMgr.ResourceAdv.small_save_normal; }
        }

        public Image MenuSaveHover
        {
            get { return ResourceMgr.ResourceAdv.small_save_hover; }
        }

        public Image MenuCopyNormal
        {
            get { return ResourceMgr.ResourceAdv.small_copy_normal; }
        }

        public Image MenuCopyHover
        {
            get { return ResourceMgr.ResourceAdv.small_copy_hover; }
        }
        #endregion

        #region 图片上传弹窗（截图后下方的弹窗）
        /// <summary>
        /// Upload popup region: the header logo comes from logo18, then the close and help triples
        /// read pop_upload_close_* and pop_upload_help_*.
        /// </summary>
        public Image PopupHeaderLogo
        {
            get { return ResourceMgr.ResourceAdv.logo18; }
        }

        public Image PopupCloseNormal
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_close_normal; }
        }

        public Image PopupCloseHover
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_close_hover; }
        }

        public Image PopupCloseDown
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_close_down; }
        }

        public Image PopupHelpNormal
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_help_normal; }
        }

        public Image PopupHelpHover
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_help_hover; }
        }

        public Image PopupHelpDown
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_help_down; }
        }

        /// <summary>
        /// Toggle switch pieces: SwitchYesBack and SwitchNoBack give the on and off backgrounds
        /// from pop_upload_bg_yes and pop_upload_bg_no, and the slider has Normal and Hover images
        /// but no Down image.
        /// </summary>
        public Image SwitchYesBack
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_bg_yes; }
        }

        public Image SwitchNoBack
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_bg_no; }
        }

        public Image SwitchSliderNormal
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_slid_normal; }
        }

        public Image SwitchSliderHover
        {
            get { return ResourceMgr.ResourceAdv.pop_upload_slid_hover; }
        }
        #endregion

        #region 设置界面相关
        /// <summary>
        /// The only virtual member and the only one typed Icon. It reads Properties.Resources
        /// rather than ResourceMgr, so a derived table can override the icon while inheriting every
        /// image. The Screenshot property later reads ResourceMgr.ResourceAdv.screenshot, a
        /// different source with the same resource name.
        /// </summary>
        public virtual Icon AppIcon
        {
            get { return Properties.Resources.screenshot; }
        }

        /// <summary>
        /// Top bar buy and more buttons use the unsuffixed resource for the normal state with Hover
        /// and Down suffixes, like the frame buttons; the menu's buy entry reads the separate
        /// menuBuy resources.
        /// </summary>
        public Image TopBuyNormal
        {
            get { return ResourceMgr.ResourceAdv.topBuy; }
        }

        public Image TopBuyHover
        {
            get { return ResourceMgr.ResourceAdv.topBuyHover; }
        }

        public Image TopBuyDown
        {
            get { return ResourceMgr.ResourceAdv.topBuyDown; }
        }

        public Image TopMoreNormal
        {
            get { return ResourceMgr.ResourceAdv.topMore; }
        }

        public Image TopMoreHover
        {
            get { return ResourceMgr.ResourceAdv.topMoreHover; }
        }

        public Image TopMoreDown
        {
            get { return ResourceMgr.ResourceAdv.topMoreDown; }
        }
        #endregion

        #region 分享到相关
        /// <summary>
        /// Share region returns one image per target with no hover or pressed variants. Bebo, Digg,
        /// Facebook, Google, Myspace, Pinterest and Twitter come from ResourceMgr.ResourceComm,
        /// while the other six entries in this region read menu-prefixed resources from
        /// ResourceMgr.ResourceAdv.
        /// </summary>
        public Image ShareBebo
        {
            get { return ResourceMgr.ResourceComm.sharemi_bebo; }
        }

        public Image ShareDigg
        {
            get { return ResourceMgr.ResourceComm.sharemi_digg; }
        }

        /// <summary>
        /// Douban reads menuDB from ResourceAdv, not a sharemi_ resource from ResourceComm.
        /// </summary>
        public Image ShareDouban
        {
            get { return ResourceMgr.ResourceAdv.menuDB; }
        }

        public Image ShareFacebook
        {
            get { return ResourceMgr.ResourceComm.sharemi_facebook; }
        }

        public Image ShareGoogle
        {
            get { return ResourceMgr.ResourceComm.sharemi_google; }
        }

        /// <summary>
        /// Linkedin reads menuLy from ResourceAdv.
        /// </summary>
        public Image ShareLinkedin
        {
            get { return ResourceMgr.ResourceAdv.menuLy; }
        }

        public Image ShareMyspace
        {
            get { return ResourceMgr.ResourceComm.sharemi_myspace; }
        }

        public Image SharePinterest
        {
            get { return ResourceMgr.ResourceComm.sharemi_pinterest; }
        }

        /// <summary>
        /// QQ and Qzone read menuQQ and menuQZ from ResourceAdv.
        /// </summary>
        public Image ShareQQ
        {
            get { return ResourceMgr.ResourceAdv.menuQQ; }
        }

        public Image ShareQzone
        {
            get { return ResourceMgr.ResourceAdv.menuQZ; }
        }

        /// <summary>
        /// The property is spelled ShareTenecntWeibo and reads menuTxwb; keep that spelling when
        /// matching it to the interface.
        /// </summary>
        public Image ShareTenecntWeibo
        {
            get { return ResourceMgr.ResourceAdv.menuTxwb; }
        }

        /// <summary>
        /// SinaWeibo reads menuXL.
        /// </summary>
        public Image ShareSinaWeibo
        {
            get { return ResourceMgr.ResourceAdv.menuXL; }
        }

        public Image ShareTwitter
        {
            get { return ResourceMgr.ResourceComm.sharemi_twitter; }
        }
        #endregion

        /// <summary>
        /// Main menu entries follow the scheme menuName, menuNameHover, menuNameDown, with the
        /// unsuffixed resource as the normal state. Several property names differ from their
        /// resource names, so the mapping below is the reference for which image each entry shows.
        /// </summary>
        public Image MenuArrowNormal
        {
            get { return ResourceMgr.ResourceAdv.menuArrow; }
        }

        public Image MenuArrowHover
        {
            get { return ResourceMgr.ResourceAdv.menuArrowHover; }
        }

        public Image MenuArrowDown
        {
            get { return ResourceMgr.ResourceAdv.menuArrowDown; }
        }

        public Image MenuNewNormal
        {
            get { return ResourceMgr.ResourceAdv.menuNew; }
        }

        public Image MenuNewHover
        {
            get { return ResourceMgr.ResourceAdv.menuNewHover; }
        }

        public Image MenuNewDown
        {
            get { return ResourceMgr.ResourceAdv.menuNewDown; }
        }

        public Image MenuOpenNormal
        {
            get { return ResourceMgr.ResourceAdv.menuOpen; }
        }

        public Image MenuOpenHover
        {
            get { return ResourceMgr.ResourceAdv.menuOpenHover; }
        }

        public Image MenuOpenDown
        {
            get { return ResourceMgr.ResourceAdv.menuOpenDown; }
        }

        /// <summary>
        /// Open from clipboard entry reads the menuOpenClip resources.
        /// </summary>
        public Image MenuOpenFromClipboardNormal
        {
            get { return ResourceMgr.ResourceAdv.menuOpenClip; }
        }

        public Image MenuOpenFromClipboardHover
        {
            get { return ResourceMgr.ResourceAdv.menuOpenClipHover; }
        }

        public Image MenuOpenFromClipboardDown
        {
            get { return ResourceMgr.ResourceAdv.menuOpenClipDown; }
        }

        /// <summary>
        /// Cross hair entry reads menuCrossLine, menuCrossLineHover and menuCrossLineDown.
        /// </summary>
        public Image MenuCrossHairNormal
        {
            get { return ResourceMgr.ResourceAdv.menuCrossLine; }
        }

        public Image MenuCrossHairHover
        {
            get { return ResourceMgr.ResourceAdv.menuCrossLineHover; }
        }

        public Image MenuCrossHairDown
        {
            get { return ResourceMgr.ResourceAdv.menuCrossLineDown; }
        }

        /// <summary>
        /// Color picker entry reads the menuColorPick resources, the same three that MenuColorPick,
        /// MenuColorPickHover and MenuColorPickDown return later.
        /// </summary>
        public Image MenuColorPickerNormal
        {
            get { return ResourceMgr.ResourceAdv.menuColorPick; }
        }

        public Image MenuColorPickerHover
        {
            get { return ResourceMgr.ResourceAdv.menuColorPickHover; }
        }

        public Image MenuColorPickerDown
        {
            get { return ResourceMgr.ResourceAdv.menuColorPickDown; }
        }

        /// <summary>
        /// Color palette entry reads the menuColorBoard resources, also returned by MenuColorBoard,
        /// MenuColorBoardHover and MenuColorBoardDown.
        /// </summary>
        public Image MenuColorPaletteNormal
        {
            get { return ResourceMgr.ResourceAdv.menuColorBoard; }
        }

        public Image MenuColorPaletteHover
        {
            get { return ResourceMgr.ResourceAdv.menuColorBoardHover; }
        }

        public Image MenuColorPaletteDown
        {
            get { return ResourceMgr.ResourceAdv.menuColorBoardDown; }
        }

        /// <summary>
        /// Whiteboard menu entry reads menuWhiteBoard; the standalone WhiteBoard property reads a
        /// different whiteBoard resource.
        /// </summary>
        public Image MenuWhiteBoardNormal
        {
            get { return ResourceMgr.ResourceAdv.menuWhiteBoard; }
        }

        public Image MenuWhiteBoardHover
        {
            get { return ResourceMgr.ResourceAdv.menuWhiteBoardHover; }
        }

        public Image MenuWhiteBoardDown
        {
            get { return ResourceMgr.ResourceAdv.menuWhiteBoardDown; }
        }

        /// <summary>
        /// Screen recorder entry reads the menuScreenRecorder resources.
        /// </summary>
        public Image MenuScrRecorderProNormal
        {
            get { return ResourceMgr.ResourceAdv.menuScreenRecorder; }
        }

        public Image MenuScrRecorderProHover
        {
            get { return ResourceMgr.ResourceAdv.menuScreenRecorderHover; }
        }

        public Image MenuScrRecorderProDown
        {
            get { return ResourceMgr.ResourceAdv.menuScreenRecorderDown; }
        }

        /// <summary>
        /// Video download entry reads the menuVideoDownload resources.
        /// </summary>
        public Image MenuVideoDownloadCaptureNormal
        {
            get { return ResourceMgr.ResourceAdv.menuVideoDownload; }
        }

        public Image MenuVideoDownloadCaptureHover
        {
            get { return ResourceMgr.ResourceAdv.menuVideoDownloadHover; }
        }

        public Image MenuVideoDownloadCaptureDown
        {
            get { return ResourceMgr.ResourceAdv.menuVideoDownloadDown; }
        }

        public Image MenuPhoneManagerNormal
        {
            get { return ResourceMgr.ResourceAdv.menuPhoneManager; }
        }

        public Image MenuPhoneManagerHover
        {
            get { return ResourceMgr.ResourceAdv.menuPhoneManagerHover; }
        }

        public Image MenuPhoneManagerDown
        {
            get { return ResourceMgr.ResourceAdv.menuPhoneManagerDown; }
        }

        /// <summary>
        /// Video converter entry reads menuVideoConvert.
        /// </summary>
        public Image MenuOnlineVideoConverterNormal
        {
            get { return ResourceMgr.ResourceAdv.menuVideoConvert; }
        }

        public Image MenuOnlineVideoConverterHover
        {
            get { return ResourceMgr.ResourceAdv.menuVideoConvertHover; }
        }

        public Image MenuOnlineVideoConverterDown
        {
            get { return ResourceMgr.ResourceAdv.menuVideoConvertDown; }
        }

        /// <summary>
        /// Audio recorder entry reads resources spelled menuAudioRecoder.
        /// </summary>
        public Image MenuOnlineAudioRecorderNormal
        {
            get { return ResourceMgr.ResourceAdv.menuAudioRecoder; }
        }

        public Image MenuOnlineAudioRecorderHover
        {
            get { return ResourceMgr.ResourceAdv.menuAudioRecoderHover; }
        }

        public Image MenuOnlineAudioRecorderDown
        {
            get { return ResourceMgr.ResourceAdv.menuAudioRecoderDown; }
        }

        /// <summary>
        /// Options entry reads menuSet; the plain Set, SetHover and SetDown properties read the set
        /// resources instead.
        /// </summary>
        public Image MenuOptionsNormal
        {
            get { return ResourceMgr.ResourceAdv.menuSet; }
        }

        public Image MenuOptionsHover
        {
            get { return ResourceMgr.ResourceAdv.menuSetHover; }
        }

        public Image MenuOptionsDown
        {
            get { return ResourceMgr.ResourceAdv.menuSetDown; }
        }

        /// <summary>
        /// User guide entry reads resources spelled menuTutarial.
        /// </summary>
        public Image MenuUserGuideNormal
        {
            get { return ResourceMgr.ResourceAdv.menuTutarial; }
        }

        public Image MenuUserGuideHover
        {
            get { return ResourceMgr.ResourceAdv.menuTutarialHover; }
        }

        public Image MenuUserGuideDown
        {
            get { return ResourceMgr.ResourceAdv.menuTutarialDown; }
        }

        public Image MenuForumNormal
        {
            get { return ResourceMgr.ResourceAdv.menuForum; }
        }

        public Image MenuForumHover
        {
            get { return ResourceMgr.ResourceAdv.menuForumHover; }
        }

        public Image MenuForumDown
        {
            get { return ResourceMgr.ResourceAdv.menuForumDown; }
        }

        /// <summary>
        /// Buy entry reads menuBuy, separate from the top bar topBuy images.
        /// </summary>
        public Image MenuBuyNormal
        {
            get { return ResourceMgr.ResourceAdv.menuBuy; }
        }

        public Image MenuBuyHover
        {
            get { return ResourceMgr.ResourceAdv.menuBuyHover; }
        }

        public Image MenuBuyDown
        {
            get { return ResourceMgr.ResourceAdv.menuBuyDown; }
        }

        /// <summary>
        /// Update entry reads menuRefresh.
        /// </summary>
        public Image MenuUpdateNormal
        {
            get { return ResourceMgr.ResourceAdv.menuRefresh; }
        }

        public Image MenuUpdateHover
        {
            get { return ResourceMgr.ResourceAdv.menuRefreshHover; }
        }

        public Image MenuUpdateDown
        {
            get { return ResourceMgr.ResourceAdv.menuRefreshDown; }
        }

        /// <summary>
        /// About entry reads menuAbout, separate from the About, AboutHover and AboutDown
        /// properties that read about.
        /// </summary>
        public Image MenuAboutNormal
        {
            get { return ResourceMgr.ResourceAdv.menuAbout; }
        }

        public Image MenuAboutHover
        {
            get { return ResourceMgr.ResourceAdv.menuAboutHover; }
        }

        public Image MenuAboutDown
        {
            get { return ResourceMgr.ResourceAdv.menuAboutDown; }
        }
        #region 底部工具栏菜单
        /// <summary>
        /// Bottom toolbar region: UploadImageNormal reads uploadImage, the same resource
        /// UploadImage returns later, with uploadImageHover and uploadImageDown for the other
        /// states.
        /// </summary>
        public Image UploadImageNormal
        {
            get { return ResourceMgr.ResourceAdv.uploadImage; }
        }

        public Image UploadImageHover
        {
            get { return ResourceMgr.ResourceAdv.uploadImageHover; }
        }

        public Image UploadImageDown
        {
            get { return ResourceMgr.ResourceAdv.uploadImageDown; }
        }

        /// <summary>
        /// WebScreenShotNormal reads webScreenShot1, whereas the standalone WebScreenShot property
        /// reads webScreenShot, so the two are not interchangeable; Hover and Down read
        /// webScreenShotHover and webScreenShotDown.
        /// </summary>
        public Image WebScreenShotNormal
        {
            get { return ResourceMgr.ResourceAdv.webScreenShot1; }
        }

        public Image WebScreenShotHover
        {
            get { return ResourceMgr.ResourceAdv.webScreenShotHover; }
        }

        public Image WebScreenShotDown
        {
            get { return ResourceMgr.ResourceAdv.webScreenShotDown; }
        }

        /// <summary>
        /// TaskSchedulerNormal and the later TaskScheduler property both read taskScheduler.
        /// </summary>
        public Image TaskSchedulerNormal
        {
            get { return ResourceMgr.ResourceAdv.taskScheduler; }
        }

        public Image TaskSchedulerHover
        {
            get { return ResourceMgr.ResourceAdv.taskSchedulerHover; }
        }

        public Image TaskSchedulerDown
        {
            get { return ResourceMgr.ResourceAdv.taskSchedulerDown; }
        }

        /// <summary>
        /// ImageEditNormal and the later ImageEdit property both read imageEdit; ImageEditBlack
        /// reads a separate resource.
        /// </summary>
        public Image ImageEditNormal
        {
            get { return ResourceMgr.ResourceAdv.imageEdit; }
        }

        public Image ImageEditHover
        {
            get { return ResourceMgr.ResourceAdv.imageEditHover; }
        }

        public Image ImageEditDown
        {
            get { return ResourceMgr.ResourceAdv.imageEditDown; }
        }
        #endregion

        /// <summary>
        /// From here the properties run roughly alphabetically and each triple is written base,
        /// Down, Hover, with the unsuffixed name as the normal image. The About set reads about,
        /// aboutDown and aboutHover.
        /// </summary>
        public Image About
        {
            get { return ResourceMgr.ResourceAdv.about; }
        }

        public Image AboutDown
        {
            get { return ResourceMgr.ResourceAdv.aboutDown; }
        }

        public Image AboutHover
        {
            get { return ResourceMgr.ResourceAdv.aboutHover; }
        }

        /// <summary>
        /// AddM triple reads addM, addMDown and addMHover; the property names keep the resource
        /// names as written.
        /// </summary>
        public Image AddMNormal
        {
            get { return ResourceMgr.ResourceAdv.addM; }
        }

        public Image AddMDown
        {
            get { return ResourceMgr.ResourceAdv.addMDown; }
        }

        public Image AddMHover
        {
            get { return ResourceMgr.ResourceAdv.addMHover; }
        }

        /// <summary>
        /// In this triple the normal slot is the Black image: AiqiyiBlack pairs with AiqiyiDown and
        /// AiqiyiHover. AllScreen, Close2, Dropbox, Exit, FreeShot, Ftp, GoogleDrive and many later
        /// sets follow the same Black, Down, Hover pattern.
        /// </summary>
        public Image AiqiyiBlack
        {
            get { return ResourceMgr.ResourceAdv.aiqiyiBlack; }
        }

        public Image AiqiyiDown
        {
            get { return ResourceMgr.ResourceAdv.aiqiyiDown; }
        }

        public Image AiqiyiHover
        {
            get { return ResourceMgr.ResourceAdv.aiqiyiHover; }
        }

        /// <summary>
        /// Single-state image from the alert resource.
        /// </summary>
        public Image Alert
        {
            get { return ResourceMgr.ResourceAdv.alert; }
        }

        /// <summary>
        /// Full screen set in the Black, Down, Hover pattern, separate from the quick edit
        /// toolbar's fullscreen triple that reads screen_all_*.
        /// </summary>
        public Image AllScreenBlack
        {
            get { return ResourceMgr.ResourceAdv.allScreenBlack; }
        }

        public Image AllScreenDown
        {
            get { return ResourceMgr.ResourceAdv.allScreenDown; }
        }

        public Image AllScreenHover
        {
            get { return ResourceMgr.ResourceAdv.allScreenHover; }
        }

        /// <summary>
        /// Arrow end style buttons: ArrowAll, ArrowEnd and ArrowStart each come with Dot and Line
        /// variants, and each variant is a base, Down, Hover triple over the matching arrowAll,
        /// arrowEnd and arrowStart resources.
        /// </summary>
        public Image ArrowAllDot
        {
            get { return ResourceMgr.ResourceAdv.arrowAllDot; }
        }

        public Image ArrowAllDotDown
        {
            get { return ResourceMgr.ResourceAdv.arrowAllDotDown; }
        }

        public Image ArrowAllDotHover
        {
            get { return ResourceMgr.ResourceAdv.arrowAllDotHover; }
        }

        public Image ArrowAllLine
        {
            get { return ResourceMgr.ResourceAdv.arrowAllLine; }
        }

        public Image ArrowAllLineDown
        {
            get { return ResourceMgr.ResourceAdv.arrowAllLineDown; }
        }

        public Image ArrowAllLineHover
        {
            get { return ResourceMgr.ResourceAdv.arrowAllLineHover; }
        }

        /// <summary>
        /// CboArrowNormal returns the same arrowBlack resource, so changing arrowBlack changes the
        /// combo box arrow too.
        /// </summary>
        public Image ArrowBlack
        {
            get { return ResourceMgr.ResourceAdv.arrowBlack; }
        }

        /// <summary>
        /// A hover image with no base or Down partner here; CboArrowHover returns the same
        /// arrowDownListHover resource.
        /// </summary>
        public Image ArrowDownListHover
        {
            get { return ResourceMgr.ResourceAdv.arrowDownListHover; }
        }

        public Image ArrowEndDot
        {
            get { return ResourceMgr.ResourceAdv.arrowEndDot; }
        }

        public Image ArrowEndDotDown
        {
            get { return ResourceMgr.ResourceAdv.arrowEndDotDown; }
        }

        public Image ArrowEndDotHover
        {
            get { return ResourceMgr.ResourceAdv.arrowEndDotHover; }
        }

        public Image ArrowEndLine
        {
            get { return ResourceMgr.ResourceAdv.arrowEndLine; }
        }

        public Image ArrowEndLineDown
        {
            get { return ResourceMgr.ResourceAdv.arrowEndLineDown; }
        }

        public Image ArrowEndLineHover
        {
            get { return ResourceMgr.ResourceAdv.arrowEndLineHover; }
        }

        /// <summary>
        /// ArrowRight and ArrowUP are direction button triples with their own resources, separate
        /// from the quick edit arrow tool.
        /// </summary>
        public Image ArrowRight
        {
            get { return ResourceMgr.ResourceAdv.arrowRight; }
        }

        public Image ArrowRightDown
        {
            get { return ResourceMgr.ResourceAdv.arrowRightDown; }
        }

        public Image ArrowRightHover
        {
            get { return ResourceMgr.ResourceAdv.arrowRightHover; }
        }

        public Image ArrowStartDot
        {
            get { return ResourceMgr.ResourceAdv.arrowStartDot; }
        }

        public Image ArrowStartDotDown
        {
            get { return ResourceMgr.ResourceAdv.arrowStartDotDown; }
        }

        public Image ArrowStartDotHover
        {
            get { return ResourceMgr.ResourceAdv.arrowStartDotHover; }
        }

        public Image ArrowStartLine
        {
            get { return ResourceMgr.ResourceAdv.arrowStartLine; }
        }

        public Image ArrowStartLineDown
        {
            get { return ResourceMgr.ResourceAdv.arrowStartLineDown; }
        }

        public Image ArrowStartLineHover
        {
            get { return ResourceMgr.ResourceAdv.arrowStartLineHover; }
        }

        public Image ArrowUP
        {
            get { return ResourceMgr.ResourceAdv.arrowUP; }
        }

        public Image ArrowUPDown
        {
            get { return ResourceMgr.ResourceAdv.arrowUPDown; }
        }

        public Image ArrowUPHover
        {
            get { return ResourceMgr.ResourceAdv.arrowUPHover; }
        }

        /// <summary>
        /// Colour marker images: the Blue, Red and Yellow sets each have a BM and an FM image, all
        /// single-state.
        /// </summary>
        public Image BlueArrow
        {
            get { return ResourceMgr.ResourceAdv.blueArrow; }
        }

        public Image BlueBM
        {
            get { return ResourceMgr.ResourceAdv.blueBM; }
        }

        public Image BlueFM
        {
            get { return ResourceMgr.ResourceAdv.blueFM; }
        }

        /// <summary>
        /// BSelect triple reads bSelect, bSelectDown and bSelectHover.
        /// </summary>
        public Image BSelect
        {
            get { return ResourceMgr.ResourceAdv.bSelect; }
        }

        public Image BSelectDown
        {
            get { return ResourceMgr.ResourceAdv.bSelectDown; }
        }

        public Image BSelectHover
        {
            get { return ResourceMgr.ResourceAdv.bSelectHover; }
        }

        /// <summary>
        /// Camera2 is a triple; CameraPhoto right after it is a single image.
        /// </summary>
        public Image Camera2
        {
            get { return ResourceMgr.ResourceAdv.camera2; }
        }

        public Image Camera2Down
        {
            get { return ResourceMgr.ResourceAdv.camera2Down; }
        }

        public Image Camera2Hover
        {
            get { return ResourceMgr.ResourceAdv.camera2Hover; }
        }

        public Image CameraPhoto
        {
            get { return ResourceMgr.ResourceAdv.cameraPhoto; }
        }

        /// <summary>
        /// Check and Checked are two separate images; Checked reads _checked because checked is a
        /// C# keyword and cannot be a plain identifier.
        /// </summary>
        public Image Check
        {
            get { return ResourceMgr.ResourceAdv.check; }
        }

        public Image Checked
        {
            get { return ResourceMgr.ResourceAdv._checked; }
        }

        /// <summary>
        /// Close2 triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image Close2Black
        {
            get { return ResourceMgr.ResourceAdv.close2Black; }
        }

        public Image Close2Down
        {
            get { return ResourceMgr.ResourceAdv.close2Down; }
        }

        public Image Close2Hover
        {
            get { return ResourceMgr.ResourceAdv.close2Hover; }
        }

        /// <summary>
        /// Single colorPicker image, separate from the menuColorPick resources behind the menu's
        /// color picker entries.
        /// </summary>
        public Image ColorPicker
        {
            get { return ResourceMgr.ResourceAdv.colorPicker; }
        }

        /// <summary>
        /// Single copyBlack image with no hover or pressed partner, separate from the copy_*
        /// toolbar triple.
        /// </summary>
        public Image CopyBlack
        {
            get { return ResourceMgr.ResourceAdv.copyBlack; }
        }

        /// <summary>
        /// Single crossLine image; the Cross cursor and the menu cross hair entries read other
        /// resources.
        /// </summary>
        public Image CrossLine
        {
            get { return ResourceMgr.ResourceAdv.crossLine; }
        }

        /// <summary>
        /// DiaB triple reads diaB, diaBDown and diaBHover.
        /// </summary>
        public Image DiaB
        {
            get { return ResourceMgr.ResourceAdv.diaB; }
        }

        public Image DiaBDown
        {
            get { return ResourceMgr.ResourceAdv.diaBDown; }
        }

        public Image DiaBHover
        {
            get { return ResourceMgr.ResourceAdv.diaBHover; }
        }

        /// <summary>
        /// Dropbox triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image DropboxBlack
        {
            get { return ResourceMgr.ResourceAdv.dropboxBlack; }
        }

        public Image DropboxDown
        {
            get { return ResourceMgr.ResourceAdv.dropboxDown; }
        }

        public Image DropboxHover
        {
            get { return ResourceMgr.ResourceAdv.dropboxHover; }
        }

        /// <summary>
        /// Effct triple reads effct, effctDown and effctHover, spelled as the resources are.
        /// </summary>
        public Image Effct
        {
            get { return ResourceMgr.ResourceAdv.effct; }
        }

        public Image EffctDown
        {
            get { return ResourceMgr.ResourceAdv.effctDown; }
        }

        public Image EffctHover
        {
            get { return ResourceMgr.ResourceAdv.effctHover; }
        }

        /// <summary>
        /// Exit triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image ExitBlack
        {
            get { return ResourceMgr.ResourceAdv.exitBlack; }
        }

        public Image ExitDown
        {
            get { return ResourceMgr.ResourceAdv.exitDown; }
        }

        public Image ExitHover
        {
            get { return ResourceMgr.ResourceAdv.exitHover; }
        }

        /// <summary>
        /// Fill is written as two interleaved triples: Fill, FillDown and FillHover read the fill
        /// resources, while FillB, FillBDown and FillBHover read the fillB ones; the alphabetical
        /// order splits each set.
        /// </summary>
        public Image Fill
        {
            get { return ResourceMgr.ResourceAdv.fill; }
        }

        public Image FillB
        {
            get { return ResourceMgr.ResourceAdv.fillB; }
        }

        public Image FillBDown
        {
            get { return ResourceMgr.ResourceAdv.fillBDown; }
        }

        public Image FillBHover
        {
            get { return ResourceMgr.ResourceAdv.fillBHover; }
        }

        public Image FillDown
        {
            get { return ResourceMgr.ResourceAdv.fillDown; }
        }

        public Image FillHover
        {
            get { return ResourceMgr.ResourceAdv.fillHover; }
        }

        /// <summary>
        /// Flat triple reads flat, flatDown and flatHover.
        /// </summary>
        public Image Flat
        {
            get { return ResourceMgr.ResourceAdv.flat; }
        }

        public Image FlatDown
        {
            get { return ResourceMgr.ResourceAdv.flatDown; }
        }

        public Image FlatHover
        {
            get { return ResourceMgr.ResourceAdv.flatHover; }
        }

        /// <summary>
        /// FreeShot, Ftp and GoogleDrive triples each follow the Black, Down, Hover pattern.
        /// </summary>
        public Image FreeShotBlack
        {
            get { return ResourceMgr.ResourceAdv.freeShotBlack; }
        }

        public Image FreeShotDown
        {
            get { return ResourceMgr.ResourceAdv.freeShotDown; }
        }

        public Image FreeShotHover
        {
            get { return ResourceMgr.ResourceAdv.freeShotHover; }
        }

        public Image FtpBlack
        {
            get { return ResourceMgr.ResourceAdv.ftpBlack; }
        }

        public Image FtpDown
        {
            get { return ResourceMgr.ResourceAdv.ftpDown; }
        }

        public Image FtpHover
        {
            get { return ResourceMgr.ResourceAdv.ftpHover; }
        }

        public Image GoogleDriveBlack
        {
            get { return ResourceMgr.ResourceAdv.googleDriveBlack; }
        }

        public Image GoogleDriveDown
        {
            get { return ResourceMgr.ResourceAdv.googleDriveDown; }
        }

        public Image GoogleDriveHover
        {
            get { return ResourceMgr.ResourceAdv.googleDriveHover; }
        }

        /// <summary>
        /// Help triple reads help, helpDown and helpHover, separate from the upload popup's
        /// pop_upload_help_* images.
        /// </summary>
        public Image Help
        {
            get { return ResourceMgr.ResourceAdv.help; }
        }

        public Image HelpDown
        {
            get { return ResourceMgr.ResourceAdv.helpDown; }
        }

        public Image HelpHover
        {
            get { return ResourceMgr.ResourceAdv.helpHover; }
        }

        /// <summary>
        /// Highlight sets spelled Hightlight: HightlightB and HightlightFill are each a base, Down,
        /// Hover triple over the matching hightlight resources.
        /// </summary>
        public Image HightlightB
        {
            get { return ResourceMgr.ResourceAdv.hightlightB; }
        }

        public Image HightlightBDown
        {
            get { return ResourceMgr.ResourceAdv.hightlightBDown; }
        }

        public Image HightlightBHover
        {
            get { return ResourceMgr.ResourceAdv.hightlightBHover; }
        }

        public Image HightlightFill
        {
            get { return ResourceMgr.ResourceAdv.hightlightFill; }
        }

        public Image HightlightFillDown
        {
            get { return ResourceMgr.ResourceAdv.hightlightFillDown; }
        }

        public Image HightlightFillHover
        {
            get { return ResourceMgr.ResourceAdv.hightlightFillHover; }
        }

        /// <summary>
        /// ImageEdit reads imageEdit, the same resource as ImageEditNormal, while CaptureHistory,
        /// Ocr and ToRecord just below are single images from captureHistory, ocr and to_record.
        /// </summary>
        public Image ImageEdit
        {
            get { return ResourceMgr.ResourceAdv.imageEdit; }
        }

        public Image CaptureHistory
        {
            get { return ResourceMgr.ResourceAdv.captureHistory; }
        }

        public Image Ocr
        {
            get { return ResourceMgr.ResourceAdv.ocr; }
        }

        public Image ToRecord
        {
            get { return ResourceMgr.ResourceAdv.to_record; }
        }

        /// <summary>
        /// Single imageEditBlack image, distinct from imageEdit.
        /// </summary>
        public Image ImageEditBlack
        {
            get { return ResourceMgr.ResourceAdv.imageEditBlack; }
        }

        /// <summary>
        /// Login icon and logo are single images from loginIcon and loginLogo.
        /// </summary>
        public Image LoginIcon
        {
            get { return ResourceMgr.ResourceAdv.loginIcon; }
        }

        public Image LoginLogo
        {
            get { return ResourceMgr.ResourceAdv.loginLogo; }
        }

        /// <summary>
        /// MessageB triple reads messageB, messageBDown and messageBHover, separate from the
        /// frame's topMessage images.
        /// </summary>
        public Image MessageB
        {
            get { return ResourceMgr.ResourceAdv.messageB; }
        }

        public Image MessageBDown
        {
            get { return ResourceMgr.ResourceAdv.messageBDown; }
        }

        public Image MessageBHover
        {
            get { return ResourceMgr.ResourceAdv.messageBHover; }
        }

        /// <summary>
        /// Mirror sets spelled Mirro: MirroH and MirroV are each a base, Down, Hover triple.
        /// </summary>
        public Image MirroH
        {
            get { return ResourceMgr.ResourceAdv.mirroH; }
        }

        public Image MirroHDown
        {
            get { return ResourceMgr.ResourceAdv.mirroHDown; }
        }

        public Image MirroHHover
        {
            get { return ResourceMgr.ResourceAdv.mirroHHover; }
        }

        public Image MirroV
        {
            get { return ResourceMgr.ResourceAdv.mirroV; }
        }

        public Image MirroVDown
        {
            get { return ResourceMgr.ResourceAdv.mirroVDown; }
        }

        public Image MirroVHover
        {
            get { return ResourceMgr.ResourceAdv.mirroVHover; }
        }

        /// <summary>
        /// Single hover background image from modeHoverBg, with no normal or pressed partner.
        /// </summary>
        public Image ModeHoverBg
        {
            get { return ResourceMgr.ResourceAdv.modeHoverBg; }
        }

        /// <summary>
        /// New reads _new because new is a C# keyword. The New set has four images, with NewBlack
        /// as an extra variant beside the base, Down and Hover.
        /// </summary>
        public Image New
        {
            get { return ResourceMgr.ResourceAdv._new; }
        }

        public Image NewBlack
        {
            get { return ResourceMgr.ResourceAdv.newBlack; }
        }

        public Image NewDown
        {
            get { return ResourceMgr.ResourceAdv.newDown; }
        }

        public Image NewHover
        {
            get { return ResourceMgr.ResourceAdv.newHover; }
        }

        /// <summary>
        /// Number, NumberDown and NumberHover read the same resources as the QuickEditToolbarSeries
        /// triple, so both sets change together.
        /// </summary>
        public Image Number
        {
            get { return ResourceMgr.ResourceAdv.number; }
        }

        public Image NumberDown
        {
            get { return ResourceMgr.ResourceAdv.numberDown; }
        }

        public Image NumberHover
        {
            get { return ResourceMgr.ResourceAdv.numberHover; }
        }

        /// <summary>
        /// Single image from a resource spelled okBalck; the toolbar finish triple reads ok_*
        /// instead.
        /// </summary>
        public Image OkBalck
        {
            get { return ResourceMgr.ResourceAdv.okBalck; }
        }

        /// <summary>
        /// OneButton triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image OneButtonBlack
        {
            get { return ResourceMgr.ResourceAdv.oneButtonBlack; }
        }

        public Image OneButtonDown
        {
            get { return ResourceMgr.ResourceAdv.oneButtonDown; }
        }

        public Image OneButtonHover
        {
            get { return ResourceMgr.ResourceAdv.oneButtonHover; }
        }

        /// <summary>
        /// Single palette image.
        /// </summary>
        public Image Palette
        {
            get { return ResourceMgr.ResourceAdv.palette; }
        }

        /// <summary>
        /// PolygonShot and Print triples follow the Black, Down, Hover pattern.
        /// </summary>
        public Image PolygonShotBlack
        {
            get { return ResourceMgr.ResourceAdv.polygonShotBlack; }
        }

        public Image PolygonShotDown
        {
            get { return ResourceMgr.ResourceAdv.polygonShotDown; }
        }

        public Image PolygonShotHover
        {
            get { return ResourceMgr.ResourceAdv.polygonShotHover; }
        }

        public Image PrintBlack
        {
            get { return ResourceMgr.ResourceAdv.printBlack; }
        }

        public Image PrintDown
        {
            get { return ResourceMgr.ResourceAdv.printDown; }
        }

        public Image PrintHover
        {
            get { return ResourceMgr.ResourceAdv.printHover; }
        }

        /// <summary>
        /// Reback triple reads reback, rebackDown and rebackHover.
        /// </summary>
        public Image Reback
        {
            get { return ResourceMgr.ResourceAdv.reback; }
        }

        public Image RebackDown
        {
            get { return ResourceMgr.ResourceAdv.rebackDown; }
        }

        public Image RebackHover
        {
            get { return ResourceMgr.ResourceAdv.rebackHover; }
        }

        /// <summary>
        /// Record sets: Audio, Delete, Edit, Folder, Record, Share and View each read recordName,
        /// recordNameDown and recordNameHover; RecordShare also has a RecordShareBlack variant,
        /// making four images for that set.
        /// </summary>
        public Image RecordAudio
        {
            get { return ResourceMgr.ResourceAdv.recordAudio; }
        }

        public Image RecordAudioDown
        {
            get { return ResourceMgr.ResourceAdv.recordAudioDown; }
        }

        public Image RecordAudioHover
        {
            get { return ResourceMgr.ResourceAdv.recordAudioHover; }
        }

        public Image RecordDelete
        {
            get { return ResourceMgr.ResourceAdv.recordDelete; }
        }

        public Image RecordDeleteDown
        {
            get { return ResourceMgr.ResourceAdv.recordDeleteDown; }
        }

        public Image RecordDeleteHover
        {
            get { return ResourceMgr.ResourceAdv.recordDeleteHover; }
        }

        public Image RecordEdit
        {
            get { return ResourceMgr.ResourceAdv.recordEdit; }
        }

        public Image RecordEditDown
        {
            get { return ResourceMgr.ResourceAdv.recordEditDown; }
        }

        public Image RecordEditHover
        {
            get { return ResourceMgr.ResourceAdv.recordEditHover; }
        }

        public Image RecordFolder
        {
            get { return ResourceMgr.ResourceAdv.recordFolder; }
        }

        public Image RecordFolderDown
        {
            get { return ResourceMgr.ResourceAdv.recordFolderDown; }
        }

        public Image RecordFolderHover
        {
            get { return ResourceMgr.ResourceAdv.recordFolderHover; }
        }

        public Image RecordRecord
        {
            get { return ResourceMgr.ResourceAdv.recordRecord; }
        }

        public Image RecordRecordDown
        {
            get { return ResourceMgr.ResourceAdv.recordRecordDown; }
        }

        public Image RecordRecordHover
        {
            get { return ResourceMgr.ResourceAdv.recordRecordHover; }
        }

        public Image RecordShare
        {
            get { return ResourceMgr.ResourceAdv.recordShare; }
        }

        public Image RecordShareBlack
        {
            get { return ResourceMgr.ResourceAdv.recordShareBlack; }
        }

        public Image RecordShareDown
        {
            get { return ResourceMgr.ResourceAdv.recordShareDown; }
        }

        public Image RecordShareHover
        {
            get { return ResourceMgr.ResourceAdv.recordShareHover; }
        }

        public Image RecordView
        {
            get { return ResourceMgr.ResourceAdv.recordView; }
        }

        public Image RecordViewDown
        {
            get { return ResourceMgr.ResourceAdv.recordViewDown; }
        }

        public Image RecordViewHover
        {
            get { return ResourceMgr.ResourceAdv.recordViewHover; }
        }

        /// <summary>
        /// RecShot triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image RecShotBlack
        {
            get { return ResourceMgr.ResourceAdv.recShotBlack; }
        }

        public Image RecShotDown
        {
            get { return ResourceMgr.ResourceAdv.recShotDown; }
        }

        public Image RecShotHover
        {
            get { return ResourceMgr.ResourceAdv.recShotHover; }
        }

        /// <summary>
        /// Red marker images, single-state, matching the Blue and Yellow sets.
        /// </summary>
        public Image RedBM
        {
            get { return ResourceMgr.ResourceAdv.redBM; }
        }

        public Image RedFM
        {
            get { return ResourceMgr.ResourceAdv.redFM; }
        }

        /// <summary>
        /// Redo triple reads redo, redoDown and redoHover, separate from the toolbar's redoNumber
        /// resources.
        /// </summary>
        public Image Redo
        {
            get { return ResourceMgr.ResourceAdv.redo; }
        }

        public Image RedoDown
        {
            get { return ResourceMgr.ResourceAdv.redoDown; }
        }

        public Image RedoHover
        {
            get { return ResourceMgr.ResourceAdv.redoHover; }
        }

        /// <summary>
        /// Repeat triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image RepeatBlack
        {
            get { return ResourceMgr.ResourceAdv.repeatBlack; }
        }

        public Image RepeatDown
        {
            get { return ResourceMgr.ResourceAdv.repeatDown; }
        }

        public Image RepeatHover
        {
            get { return ResourceMgr.ResourceAdv.repeatHover; }
        }

        /// <summary>
        /// Single image with no hover or pressed partner.
        /// </summary>
        public Image RightRecordBlack
        {
            get { return ResourceMgr.ResourceAdv.rightRecordBlack; }
        }

        /// <summary>
        /// RightShot has four images, Black, Down, Blue and Hover, with Blue as an extra variant
        /// outside the usual triple.
        /// </summary>
        public Image RightShotBlack
        {
            get { return ResourceMgr.ResourceAdv.rightShotBlack; }
        }

        public Image RightShotDown
        {
            get { return ResourceMgr.ResourceAdv.rightShotDown; }
        }

        public Image RightShotBlue
        {
            get { return ResourceMgr.ResourceAdv.rightShotBlue; }
        }

        public Image RightShotHover
        {
            get { return ResourceMgr.ResourceAdv.rightShotHover; }
        }

        /// <summary>
        /// RightStop2 and RightStop are separate triples in the Black, Down, Hover pattern.
        /// </summary>
        public Image RightStop2Black
        {
            get { return ResourceMgr.ResourceAdv.rightStop2Black; }
        }

        public Image RightStop2Down
        {
            get { return ResourceMgr.ResourceAdv.rightStop2Down; }
        }

        public Image RightStop2Hover
        {
            get { return ResourceMgr.ResourceAdv.rightStop2Hover; }
        }

        public Image RightStopBlack
        {
            get { return ResourceMgr.ResourceAdv.rightStopBlack; }
        }

        public Image RightStopDown
        {
            get { return ResourceMgr.ResourceAdv.rightStopDown; }
        }

        public Image RightStopHover
        {
            get { return ResourceMgr.ResourceAdv.rightStopHover; }
        }

        /// <summary>
        /// Rotate sets: RotateLeft and RotateRight each read base, Down and Hover resources of the
        /// same names.
        /// </summary>
        public Image RotateLeft
        {
            get { return ResourceMgr.ResourceAdv.rotateLeft; }
        }

        public Image RotateLeftDown
        {
            get { return ResourceMgr.ResourceAdv.rotateLeftDown; }
        }

        public Image RotateLeftHover
        {
            get { return ResourceMgr.ResourceAdv.rotateLeftHover; }
        }

        public Image RotateRight
        {
            get { return ResourceMgr.ResourceAdv.rotateRight; }
        }

        public Image RotateRightDown
        {
            get { return ResourceMgr.ResourceAdv.rotateRightDown; }
        }

        public Image RotateRightHover
        {
            get { return ResourceMgr.ResourceAdv.rotateRightHover; }
        }

        /// <summary>
        /// SaveAll and SaveAs triples follow the Black, Down, Hover pattern.
        /// </summary>
        public Image SaveAllBlack
        {
            get { return ResourceMgr.ResourceAdv.saveAllBlack; }
        }

        public Image SaveAllDown
        {
            get { return ResourceMgr.ResourceAdv.saveAllDown; }
        }

        public Image SaveAllHover
        {
            get { return ResourceMgr.ResourceAdv.saveAllHover; }
        }

        public Image SaveAsBlack
        {
            get { return ResourceMgr.ResourceAdv.saveAsBlack; }
        }

        public Image SaveAsDown
        {
            get { return ResourceMgr.ResourceAdv.saveAsDown; }
        }

        public Image SaveAsHover
        {
            get { return ResourceMgr.ResourceAdv.saveAsHover; }
        }

        /// <summary>
        /// Single saveBlack image, distinct from the save_* toolbar triple.
        /// </summary>
        public Image SaveBlack
        {
            get { return ResourceMgr.ResourceAdv.saveBlack; }
        }

        /// <summary>
        /// Three numbered clip sets, SaveClip1 to SaveClip3, each a base, Down, Hover triple over
        /// the matching saveClip resources.
        /// </summary>
        public Image SaveClip1
        {
            get { return ResourceMgr.ResourceAdv.saveClip1; }
        }

        public Image SaveClip1Down
        {
            get { return ResourceMgr.ResourceAdv.saveClip1Down; }
        }

        public Image SaveClip1Hover
        {
            get { return ResourceMgr.ResourceAdv.saveClip1Hover; }
        }

        public Image SaveClip2
        {
            get { return ResourceMgr.ResourceAdv.saveClip2; }
        }

        public Image SaveClip2Down
        {
            get { return ResourceMgr.ResourceAdv.saveClip2Down; }
        }

        public Image SaveClip2Hover
        {
            get { return ResourceMgr.ResourceAdv.saveClip2Hover; }
        }

        public Image SaveClip3
        {
            get { return ResourceMgr.ResourceAdv.saveClip3; }
        }

        public Image SaveClip3Down
        {
            get { return ResourceMgr.ResourceAdv.saveClip3Down; }
        }

        public Image SaveClip3Hover
        {
            get { return ResourceMgr.ResourceAdv.saveClip3Hover; }
        }

        /// <summary>
        /// ScrollShot triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image ScrollShotBlack
        {
            get { return ResourceMgr.ResourceAdv.scrollShotBlack; }
        }

        public Image ScrollShotDown
        {
            get { return ResourceMgr.ResourceAdv.scrollShotDown; }
        }

        public Image ScrollShotHover
        {
            get { return ResourceMgr.ResourceAdv.scrollShotHover; }
        }

        /// <summary>
        /// Select triple reads select, selectDown and selectHover, not the selection_* resources of
        /// the quick edit select tool.
        /// </summary>
        public Image Select
        {
            get { return ResourceMgr.ResourceAdv.select; }
        }

        public Image SelectDown
        {
            get { return ResourceMgr.ResourceAdv.selectDown; }
        }

        public Image SelectHover
        {
            get { return ResourceMgr.ResourceAdv.selectHover; }
        }

        /// <summary>
        /// Set triple reads set, setDown and setHover, separate from the menuSet resources of the
        /// options entry.
        /// </summary>
        public Image Set
        {
            get { return ResourceMgr.ResourceAdv.set; }
        }

        public Image SetDown
        {
            get { return ResourceMgr.ResourceAdv.setDown; }
        }

        public Image SetHover
        {
            get { return ResourceMgr.ResourceAdv.setHover; }
        }

        /// <summary>
        /// Shadow triple reads shadow, shadowDown and shadowHover.
        /// </summary>
        public Image Shadow
        {
            get { return ResourceMgr.ResourceAdv.shadow; }
        }

        public Image ShadowDown
        {
            get { return ResourceMgr.ResourceAdv.shadowDown; }
        }

        public Image ShadowHover
        {
            get { return ResourceMgr.ResourceAdv.shadowHover; }
        }

        /// <summary>
        /// Single shareBlack image, distinct from the share_* toolbar triple.
        /// </summary>
        public Image ShareBlack
        {
            get { return ResourceMgr.ResourceAdv.shareBlack; }
        }

        /// <summary>
        /// Single image from shotcutArrow, spelled as the resource is.
        /// </summary>
        public Image ShotcutArrow
        {
            get { return ResourceMgr.ResourceAdv.shotcutArrow; }
        }

        /// <summary>
        /// ShotMenu triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image ShotMenuBlack
        {
            get { return ResourceMgr.ResourceAdv.shotMenuBlack; }
        }

        public Image ShotMenuDown
        {
            get { return ResourceMgr.ResourceAdv.shotMenuDown; }
        }

        public Image ShotMenuHover
        {
            get { return ResourceMgr.ResourceAdv.shotMenuHover; }
        }

        /// <summary>
        /// Single image from the all-lowercase shotmode resource; VideoMode likewise reads
        /// videomode.
        /// </summary>
        public Image ShotMode
        {
            get { return ResourceMgr.ResourceAdv.shotmode; }
        }

        /// <summary>
        /// ShotStart triple reads shotStart, shotStartDown and shotStartHover.
        /// </summary>
        public Image ShotStart
        {
            get { return ResourceMgr.ResourceAdv.shotStart; }
        }

        public Image ShotStartDown
        {
            get { return ResourceMgr.ResourceAdv.shotStartDown; }
        }

        public Image ShotStartHover
        {
            get { return ResourceMgr.ResourceAdv.shotStartHover; }
        }

        /// <summary>
        /// ShotWindow and Showmore triples follow the Black, Down, Hover pattern; ShowMoreBig later
        /// reads the separate showmore resource.
        /// </summary>
        public Image ShotWindowBlack
        {
            get { return ResourceMgr.ResourceAdv.shotWindowBlack; }
        }

        public Image ShotWindowDown
        {
            get { return ResourceMgr.ResourceAdv.shotWindowDown; }
        }

        public Image ShotWindowHover
        {
            get { return ResourceMgr.ResourceAdv.shotWindowHover; }
        }

        public Image ShowmoreBlack
        {
            get { return ResourceMgr.ResourceAdv.showmoreBlack; }
        }

        public Image ShowmoreDown
        {
            get { return ResourceMgr.ResourceAdv.showmoreDown; }
        }

        public Image ShowmoreHover
        {
            get { return ResourceMgr.ResourceAdv.showmoreHover; }
        }

        /// <summary>
        /// Unlike the other resources read in this class, the RecCloud ones start with a capital
        /// letter; the property names match them exactly.
        /// </summary>
        public Image RecCloudBlack
        {
            get { return ResourceMgr.ResourceAdv.RecCloudBlack; }
        }

        public Image RecCloudDown
        {
            get { return ResourceMgr.ResourceAdv.RecCloudDown; }
        }

        public Image RecCloudHover
        {
            get { return ResourceMgr.ResourceAdv.RecCloudHover; }
        }

        /// <summary>
        /// SizeAll and SizeRea triples read the sizeAll and sizeRea resources.
        /// </summary>
        public Image SizeAll
        {
            get { return ResourceMgr.ResourceAdv.sizeAll; }
        }

        public Image SizeAllDown
        {
            get { return ResourceMgr.ResourceAdv.sizeAllDown; }
        }

        public Image SizeAllHover
        {
            get { return ResourceMgr.ResourceAdv.sizeAllHover; }
        }

        public Image SizeRea
        {
            get { return ResourceMgr.ResourceAdv.sizeRea; }
        }

        public Image SizeReaDown
        {
            get { return ResourceMgr.ResourceAdv.sizeReaDown; }
        }

        public Image SizeReaHover
        {
            get { return ResourceMgr.ResourceAdv.sizeReaHover; }
        }

        /// <summary>
        /// Slt triple reads slt, sltDown and sltHover.
        /// </summary>
        public Image Slt
        {
            get { return ResourceMgr.ResourceAdv.slt; }
        }

        public Image SltDown
        {
            get { return ResourceMgr.ResourceAdv.sltDown; }
        }

        public Image SltHover
        {
            get { return ResourceMgr.ResourceAdv.sltHover; }
        }

        /// <summary>
        /// Solid triple; Solid1 further down is a separate single image.
        /// </summary>
        public Image Solid
        {
            get { return ResourceMgr.ResourceAdv.solid; }
        }

        public Image SolidDown
        {
            get { return ResourceMgr.ResourceAdv.solidDown; }
        }

        public Image SolidHover
        {
            get { return ResourceMgr.ResourceAdv.solidHover; }
        }

        /// <summary>
        /// Reads taskScheduler, the same resource TaskSchedulerNormal returns.
        /// </summary>
        public Image TaskScheduler
        {
            get { return ResourceMgr.ResourceAdv.taskScheduler; }
        }

        /// <summary>
        /// Tips1 to Tips3 are three separate single images.
        /// </summary>
        public Image Tips1
        {
            get { return ResourceMgr.ResourceAdv.tips1; }
        }

        public Image Tips2
        {
            get { return ResourceMgr.ResourceAdv.tips2; }
        }

        public Image Tips3
        {
            get { return ResourceMgr.ResourceAdv.tips3; }
        }

        /// <summary>
        /// Title bar images: TitleLine, TitleVolume and TitltDelete are single images, the last
        /// spelled as its resource titltDelete.
        /// </summary>
        public Image TitleLine
        {
            get { return ResourceMgr.ResourceAdv.titleLine; }
        }

        public Image TitleVolume
        {
            get { return ResourceMgr.ResourceAdv.titleVolume; }
        }

        public Image TitltDelete
        {
            get { return ResourceMgr.ResourceAdv.titltDelete; }
        }

        /// <summary>
        /// Single uploadBlack image.
        /// </summary>
        public Image UploadBlack
        {
            get { return ResourceMgr.ResourceAdv.uploadBlack; }
        }

        /// <summary>
        /// Reads uploadImage, the same resource UploadImageNormal returns.
        /// </summary>
        public Image UploadImage
        {
            get { return ResourceMgr.ResourceAdv.uploadImage; }
        }

        public Image VideoMode
        {
            get { return ResourceMgr.ResourceAdv.videomode; }
        }

        /// <summary>
        /// VideoStart triple reads videoStart, videoStartDown and videoStartHover.
        /// </summary>
        public Image VideoStart
        {
            get { return ResourceMgr.ResourceAdv.videoStart; }
        }

        public Image VideoStartDown
        {
            get { return ResourceMgr.ResourceAdv.videoStartDown; }
        }

        public Image VideoStartHover
        {
            get { return ResourceMgr.ResourceAdv.videoStartHover; }
        }

        /// <summary>
        /// Vimeo triple in the Black, Down, Hover pattern.
        /// </summary>
        public Image VimeoBlack
        {
            get { return ResourceMgr.ResourceAdv.vimeoBlack; }
        }

        public Image VimeoDown
        {
            get { return ResourceMgr.ResourceAdv.vimeoDown; }
        }

        public Image VimeoHover
        {
            get { return ResourceMgr.ResourceAdv.vimeoHover; }
        }

        /// <summary>
        /// Reads webScreenShot, not the webScreenShot1 resource behind WebScreenShotNormal.
        /// </summary>
        public Image WebScreenShot
        {
            get { return ResourceMgr.ResourceAdv.webScreenShot; }
        }

        /// <summary>
        /// Reads whiteBoard, separate from the menuWhiteBoard entry images.
        /// </summary>
        public Image WhiteBoard
        {
            get { return ResourceMgr.ResourceAdv.whiteBoard; }
        }

        /// <summary>
        /// Yellow marker images, single-state like the Blue and Red sets.
        /// </summary>
        public Image YellowBM
        {
            get { return ResourceMgr.ResourceAdv.yellowBM; }
        }

        public Image YellowFM
        {
            get { return ResourceMgr.ResourceAdv.yellowFM; }
        }

        /// <summary>
        /// Youku and Youtube triples follow the Black, Down, Hover pattern.
        /// </summary>
        public Image YoukuBlack
        {
            get { return ResourceMgr.ResourceAdv.youkuBlack; }
        }

        public Image YoukuDown
        {
            get { return ResourceMgr.ResourceAdv.youkuDown; }
        }

        public Image YoukuHover
        {
            get { return ResourceMgr.ResourceAdv.youkuHover; }
        }

        public Image YoutubeBlack
        {
            get { return ResourceMgr.ResourceAdv.youtubeBlack; }
        }

        public Image YoutubeDown
        {
            get { return ResourceMgr.ResourceAdv.youtubeDown; }
        }

        public Image YoutubeHover
        {
            get { return ResourceMgr.ResourceAdv.youtubeHover; }
        }

        /// <summary>
        /// Zoomin and Zoomout triples read the zoomin and zoomout resources; the Zoom triple later
        /// reads separate zoom resources.
        /// </summary>
        public Image Zoomin
        {
            get { return ResourceMgr.ResourceAdv.zoomin; }
        }

        public Image ZoominDown
        {
            get { return ResourceMgr.ResourceAdv.zoominDown; }
        }

        public Image ZoominHover
        {
            get { return ResourceMgr.ResourceAdv.zoominHover; }
        }

        public Image Zoomout
        {
            get { return ResourceMgr.ResourceAdv.zoomout; }
        }

        public Image ZoomoutDown
        {
            get { return ResourceMgr.ResourceAdv.zoomoutDown; }
        }

        public Image ZoomoutHover
        {
            get { return ResourceMgr.ResourceAdv.zoomoutHover; }
        }

        /// <summary>
        /// Shape images Diamond, Ellipse, RoundTactangle and Triangle are single-state;
        /// RoundTactangle reads roundTactangle, separate from the RoundedRectangle triple further
        /// down.
        /// </summary>
        public Image Diamond
        {
            get { return ResourceMgr.ResourceAdv.diamond; }
        }

        public Image Ellipse
        {
            get { return ResourceMgr.ResourceAdv.ellipse; }
        }

        public Image RoundTactangle
        {
            get { return ResourceMgr.ResourceAdv.roundTactangle; }
        }

        public Image Triangle
        {
            get { return ResourceMgr.ResourceAdv.triangle; }
        }

        /// <summary>
        /// StartRecord and Stop1 are base, Down, Hover triples.
        /// </summary>
        public Image StartRecord
        {
            get { return ResourceMgr.ResourceAdv.startRecord; }
        }

        public Image StartRecordDown
        {
            get { return ResourceMgr.ResourceAdv.startRecordDown; }
        }

        public Image StartRecordHover
        {
            get { return ResourceMgr.ResourceAdv.startRecordHover; }
        }

        public Image Stop1
        {
            get { return ResourceMgr.ResourceAdv.stop1; }
        }

        public Image Stop1Down
        {
            get { return ResourceMgr.ResourceAdv.stop1Down; }
        }

        public Image Stop1Hover
        {
            get { return ResourceMgr.ResourceAdv.stop1Hover; }
        }

        /// <summary>
        /// CommonTipImage and ErrorWarning read the generically named tip and error resources.
        /// </summary>
        public Image CommonTipImage
        {
            get { return ResourceMgr.ResourceAdv.tip; }
        }

        public Image ErrorWarning
        {
            get { return ResourceMgr.ResourceAdv.error; }
        }

        /// <summary>
        /// Reads showmore, separate from the Showmore triple's showmoreBlack images.
        /// </summary>
        public Image ShowMoreBig
        {
            get { return ResourceMgr.ResourceAdv.showmore; }
        }

        /// <summary>
        /// Password visibility toggles: HidePass and ShowPass each read an unsuffixed resource for
        /// Normal, and _hover and _down suffixed resources for the other states.
        /// </summary>
        public Image HidePassNormal
        {
            get { return ResourceMgr.ResourceAdv.hidePass; }
        }

        public Image HidePassHover
        {
            get { return ResourceMgr.ResourceAdv.hidePass_hover; }
        }

        public Image HidePassDown
        {
            get { return ResourceMgr.ResourceAdv.hidePass_down; }
        }

        public Image ShowPassNormal
        {
            get { return ResourceMgr.ResourceAdv.showPass; }
        }

        public Image ShowPassHover
        {
            get { return ResourceMgr.ResourceAdv.showPass_hover; }
        }

        public Image ShowPassDown
        {
            get { return ResourceMgr.ResourceAdv.showPass_down; }
        }

        /// <summary>
        /// SelectFolder and OpenFolder triples read base, Hover and Down resources of matching
        /// names.
        /// </summary>
        public Image SelectFolderNormal
        {
            get { return ResourceMgr.ResourceAdv.selectFolder; }
        }

        public Image SelectFolderHover
        {
            get { return ResourceMgr.ResourceAdv.selectFolderHover; }
        }

        public Image SelectFolderDown
        {
            get { return ResourceMgr.ResourceAdv.selectFolderDown; }
        }

        public Image OpenFolderNormal
        {
            get { return ResourceMgr.ResourceAdv.openFolder; }
        }

        public Image OpenFolderHover
        {
            get { return ResourceMgr.ResourceAdv.openFolderHover; }
        }

        public Image OpenFolderDown
        {
            get { return ResourceMgr.ResourceAdv.openFolderDown; }
        }

        /// <summary>
        /// From here a run of properties repeats earlier mappings under shorter names: the Arrow,
        /// Blur, Brush, Ellipse, Eraser, Font, Line, Mosaic, Save, Square and Upload triples read
        /// the same resources as the QuickEditToolbar properties for those tools, so changing one
        /// of those resources changes both property sets.
        /// </summary>
        public Image ArrowDown
        {
            get { return ResourceMgr.ResourceAdv.arrow_down; }
        }

        public Image ArrowHover
        {
            get { return ResourceMgr.ResourceAdv.arrow_hover; }
        }

        public Image ArrowNormal
        {
            get { return ResourceMgr.ResourceAdv.arrow_normal; }
        }

        public Image BlurDown
        {
            get { return ResourceMgr.ResourceAdv.blur_down; }
        }

        public Image BlurHover
        {
            get { return ResourceMgr.ResourceAdv.blur_hover; }
        }

        public Image BlurNormal
        {
            get { return ResourceMgr.ResourceAdv.blur_normal; }
        }

        public Image BrushDown
        {
            get { return ResourceMgr.ResourceAdv.brush_down; }
        }

        public Image BrushHover
        {
            get { return ResourceMgr.ResourceAdv.brush_hover; }
        }

        public Image BrushNormal
        {
            get { return ResourceMgr.ResourceAdv.brush_normal; }
        }

        public Image EllipseDown
        {
            get { return ResourceMgr.ResourceAdv.ellipse_down; }
        }

        public Image EllipseHover
        {
            get { return ResourceMgr.ResourceAdv.ellipse_hover; }
        }

        public Image EllipseNormal
        {
            get { return ResourceMgr.ResourceAdv.ellipse_normal; }
        }

        public Image EraserDown
        {
            get { return ResourceMgr.ResourceAdv.eraser_down; }
        }

        public Image EraserHover
        {
            get { return ResourceMgr.ResourceAdv.eraser_hover; }
        }

        public Image EraserNormal
        {
            get { return ResourceMgr.ResourceAdv.eraser_normal; }
        }

        public Image FontDown
        {
            get { return ResourceMgr.ResourceAdv.font_down; }
        }

        public Image FontHover
        {
            get { return ResourceMgr.ResourceAdv.font_hover; }
        }

        public Image FontNormal
        {
            get { return ResourceMgr.ResourceAdv.font_normal; }
        }

        public Image LineDown
        {
            get { return ResourceMgr.ResourceAdv.line_down; }
        }

        public Image LineHover
        {
            get { return ResourceMgr.ResourceAdv.line_hover; }
        }

        public Image LineNormal
        {
            get { return ResourceMgr.ResourceAdv.line_normal; }
        }

        /// <summary>
        /// Repeats the menuColorBoard mapping of MenuColorPaletteNormal, Hover and Down.
        /// </summary>
        public Image MenuColorBoard
        {
            get { return ResourceMgr.ResourceAdv.menuColorBoard; }
        }

        public Image MenuColorBoardDown
        {
            get { return ResourceMgr.ResourceAdv.menuColorBoardDown; }
        }

        public Image MenuColorBoardHover
        {
            get { return ResourceMgr.ResourceAdv.menuColorBoardHover; }
        }

        /// <summary>
        /// Repeats the menuColorPick mapping of MenuColorPickerNormal, Hover and Down.
        /// </summary>
        public Image MenuColorPick
        {
            get { return ResourceMgr.ResourceAdv.menuColorPick; }
        }

        public Image MenuColorPickDown
        {
            get { return ResourceMgr.ResourceAdv.menuColorPickDown; }
        }

        public Image MenuColorPickHover
        {
            get { return ResourceMgr.ResourceAdv.menuColorPickHover; }
        }

        public Image MosaicDown
        {
            get { return ResourceMgr.ResourceAdv.mosaic_down; }
        }

        public Image MosaicHover
        {
            get { return ResourceMgr.ResourceAdv.mosaic_hover; }
        }

        public Image MosaicNormal
        {
            get { return ResourceMgr.ResourceAdv.mosaic_normal; }
        }

        public Image SaveDown
        {
            get { return ResourceMgr.ResourceAdv.save_down; }
        }

        public Image SaveHover
        {
            get { return ResourceMgr.ResourceAdv.save_hover; }
        }

        public Image SaveNormal
        {
            get { return ResourceMgr.ResourceAdv.save_normal; }
        }

        public Image SquareDown
        {
            get { return ResourceMgr.ResourceAdv.square_down; }
        }

        public Image SquareHover
        {
            get { return ResourceMgr.ResourceAdv.square_hover; }
        }

        public Image SquareNormal
        {
            get { return ResourceMgr.ResourceAdv.square_normal; }
        }

        /// <summary>
        /// Upload triple over upload_*, shared with the toolbar upload button.
        /// </summary>
        public Image UploadDown
        {
            get { return ResourceMgr.ResourceAdv.upload_down; }
        }

        public Image UploadHover
        {
            get { return ResourceMgr.ResourceAdv.upload_hover; }
        }

        public Image UploadNormal
        {
            get { return ResourceMgr.ResourceAdv.upload_normal; }
        }


        /// <summary>
        /// ArcLine, BrokenLine and RoundedRectangle are base, Down, Hover triples over resources of
        /// matching names.
        /// </summary>
        public Image ArcLine
        {
            get { return ResourceMgr.ResourceAdv.arcLine; }
        }

        public Image ArcLineDown
        {
            get { return ResourceMgr.ResourceAdv.arcLineDown; }
        }

        public Image ArcLineHover
        {
            get { return ResourceMgr.ResourceAdv.arcLineHover; }
        }

        public Image BrokenLine
        {
            get { return ResourceMgr.ResourceAdv.brokenLine; }
        }

        public Image BrokenLineDown
        {
            get { return ResourceMgr.ResourceAdv.brokenLineDown; }
        }

        public Image BrokenLineHover
        {
            get { return ResourceMgr.ResourceAdv.brokenLineHover; }
        }

        public Image RoundedRectangle
        {
            get { return ResourceMgr.ResourceAdv.roundedRectangle; }
        }

        public Image RoundedRectangleDown
        {
            get { return ResourceMgr.ResourceAdv.roundedRectangleDown; }
        }

        public Image RoundedRectangleHover
        {
            get { return ResourceMgr.ResourceAdv.roundedRectangleHover; }
        }

        /// <summary>
        /// Zoom triple reads zoom, zoomDown and zoomHover, separate from Zoomin and Zoomout.
        /// </summary>
        public Image Zoom
        {
            get { return ResourceMgr.ResourceAdv.zoom; }
        }

        public Image ZoomDown
        {
            get { return ResourceMgr.ResourceAdv.zoomDown; }
        }

        public Image ZoomHover
        {
            get { return ResourceMgr.ResourceAdv.zoomHover; }
        }

        /// <summary>
        /// The color cursor image comes from a resource named asset, a name that does not point to
        /// its use, so this property is the one place in this class that ties the two together.
        /// </summary>
        public Image ColorCursor
        {
            get
            {
                return ResourceMgr.ResourceAdv.asset;
            }
        }

        /// <summary>
        /// Combo box arrow states read the same resources as ArrowBlack and ArrowDownListHover, and
        /// there is no pressed entry for the combo box arrow.
        /// </summary>
        public Image CboArrowNormal
        {
            get { return ResourceMgr.ResourceAdv.arrowBlack; }
        }

        public Image CboArrowHover
        {
            get { return ResourceMgr.ResourceAdv.arrowDownListHover; }
        }



        /// <summary>
        /// This triple reads resources of the same names in lower camel case: base, Down and Hover.
        /// </summary>
        public Image ApowerMirror
        {
            get { return ResourceMgr.ResourceAdv.apowerMirror; }
        }

        public Image ApowerMirrorDown
        {
            get { return ResourceMgr.ResourceAdv.apowerMirrorDown; }
        }

        public Image ApowerMirrorHover
        {
            get { return ResourceMgr.ResourceAdv.apowerMirrorHover; }
        }

        /// <summary>
        /// VideoEdit triple reads videoEdit, videoEditDown and videoEditHover.
        /// </summary>
        public Image VideoEdit
        {
            get { return ResourceMgr.ResourceAdv.videoEdit; }
        }

        public Image VideoEditDown
        {
            get { return ResourceMgr.ResourceAdv.videoEditDown; }
        }

        public Image VideoEditHover
        {
            get { return ResourceMgr.ResourceAdv.videoEditHover; }
        }

        /// <summary>
        /// All three states read the single picWish resource, so normal, pressed and hovered look
        /// the same.
        /// </summary>
        public Image PicWish
        {
            get { return ResourceMgr.ResourceAdv.picWish; }
        }

        public Image PicWishDown
        {
            get { return ResourceMgr.ResourceAdv.picWish; }
        }

        public Image PicWishHover
        {
            get { return ResourceMgr.ResourceAdv.picWish; }
        }

        /// <summary>
        /// Dot alignment sets: Dotall, Dotleft and Dotright are each base, Down, Hover triples.
        /// </summary>
        public Image Dotall
        {
            get { return ResourceMgr.ResourceAdv.dotall; }
        }

        public Image DotallDown
        {
            get { return ResourceMgr.ResourceAdv.dotallDown; }
        }

        public Image DotallHover
        {
            get { return ResourceMgr.ResourceAdv.dotallHover; }
        }

        public Image Dotleft
        {
            get { return ResourceMgr.ResourceAdv.dotleft; }
        }

        public Image DotleftDown
        {
            get { return ResourceMgr.ResourceAdv.dotleftDown; }
        }

        public Image DotleftHover
        {
            get { return ResourceMgr.ResourceAdv.dotleftHover; }
        }

        public Image Dotright
        {
            get { return ResourceMgr.ResourceAdv.dotright; }
        }

        public Image DotrightDown
        {
            get { return ResourceMgr.ResourceAdv.dotrightDown; }
        }

        public Image DotrightHover
        {
            get { return ResourceMgr.ResourceAdv.dotrightHover; }
        }

        /// <summary>
        /// Single solid1 image, separate from the Solid triple.
        /// </summary>
        public Image Solid1
        {
            get { return ResourceMgr.ResourceAdv.solid1; }
        }

        /// <summary>
        /// Screenshot triple reads ResourceMgr.ResourceAdv.screenshot and its Down and Hover
        /// partners, not the Properties.Resources.screenshot icon behind AppIcon.
        /// </summary>
        public Image Screenshot
        {
            get { return ResourceMgr.ResourceAdv.screenshot; }
        }

        public Image ScreenshotDown
        {
            get { return ResourceMgr.ResourceAdv.screenshotDown; }
        }

        public Image ScreenshotHover
        {
            get { return ResourceMgr.ResourceAdv.screenshotHover; }
        }

        /// <summary>
        /// CloudStorage and UploadOK are single images.
        /// </summary>
        public Image CloudStorage
        {
            get { return ResourceMgr.ResourceAdv.cloudStorage; }
        }

        public Image UploadOK
        {
            get { return ResourceMgr.ResourceAdv.uploadOK; }
        }

        /// <summary>
        /// ViewCode reads viewCode for the base image and viewCode_down and viewCode_hover for the
        /// states, mixing unsuffixed and underscore names.
        /// </summary>
        public Image ViewCode
        {
            get { return ResourceMgr.ResourceAdv.viewCode; }
        }

        public Image ViewCodeDown
        {
            get { return ResourceMgr.ResourceAdv.viewCode_down; }
        }

        public Image ViewCodeHover
        {
            get { return ResourceMgr.ResourceAdv.viewCode_hover; }
        }

        /// <summary>
        /// Upload2 has Normal and Hover only and reads uploadNormal and uploadHover, camel-case
        /// names distinct from the upload_* resources of the toolbar upload triple.
        /// </summary>
        public Image Upload2Normal
        {
            get { return ResourceMgr.ResourceAdv.uploadNormal; }
        }

        public Image Upload2Hover
        {
            get { return ResourceMgr.ResourceAdv.uploadHover; }
        }

        /// <summary>
        /// Manage has Normal and Hover only, read from cloudNormal and cloudHover.
        /// </summary>
        public Image ManageNormal
        {
            get { return ResourceMgr.ResourceAdv.cloudNormal; }
        }

        public Image ManageHover
        {
            get { return ResourceMgr.ResourceAdv.cloudHover; }
        }

        /// <summary>
        /// Hover-only images for new copy and save buttons, from new_copy_hover and new_Save_hover;
        /// the second resource name has a capital S.
        /// </summary>
        public Image Newcopyhover
        {
            get { return ResourceMgr.ResourceAdv.new_copy_hover; }
        }

        public Image NewSavehover
        {
            get { return ResourceMgr.ResourceAdv.new_Save_hover; }
        }

        /// <summary>
        /// Circle buttons have Normal and Hover only: CircleOk reads circleOk and circleOk_hover,
        /// and CircleClose reads circleClose and circleClose_hover.
        /// </summary>
        public Image CircleOkNormal
        {
            get { return ResourceMgr.ResourceAdv.circleOk; }
        }

        public Image CircleOkHover
        {
            get { return ResourceMgr.ResourceAdv.circleOk_hover; }
        }

        public Image CircleCloseNormal
        {
            get { return ResourceMgr.ResourceAdv.circleClose; }
        }

        public Image CircleCloseHover
        {
            get { return ResourceMgr.ResourceAdv.circleClose_hover; }
        }

        /// <summary>
        /// CircleShot reads shot and shot_hover, resource names without the circle prefix; it is
        /// the last member before the IResourceTable region closes.
        /// </summary>
        public Image CircleShotNormal
        {
            get { return ResourceMgr.ResourceAdv.shot; }
        }

        public Image CircleShotHover
        {
            get { return ResourceMgr.ResourceAdv.shot_hover; }
        }
        #endregion
    }
}
