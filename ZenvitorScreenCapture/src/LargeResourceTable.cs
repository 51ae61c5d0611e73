/*
 * Gives the capture UI the images and the application icon it asks for through IResourceTable,
 * taking each from a generated resource class, mostly the _2x-suffixed entries of ResourceAdv. No
 * member holds state or computes anything: each getter reads one static resource property and
 * returns it, so there is no call order to keep and any member can be read at any time. Most
 * members come in Normal, Hover and Down groups for one control, alongside single images for
 * backgrounds, alerts, logos and shapes. Seven share icons come from ResourceComm and the icon
 * from Resources. Whether a read yields a shared or a new Image is up to those resource classes.
 */
using System.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.ResourceMgr;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Implements IResourceTable with no fields and no constructor logic, so creating an instance
    /// costs nothing and any two instances return the same resources. To change an image, change
    /// the resource a getter names. A new member that callers reach through IResourceTable must be
    /// declared there as well. AppIcon is the only virtual member, so a derived table can replace
    /// the icon and keep every bitmap mapping below.
    /// </summary>
    internal class LargeResourceTable : IResourceTable
    {
        #region  Snap editor toolbar
        /// <summary>
        /// Snap editor toolbar separator bitmaps
        /// </summary>
        public Image QuickEditToolbarSeperatorH => ResourceAdv.verticelDividingLine_2x;

        /// <summary>
        /// The H property returns the resource named verticelDividingLine_2x and this V property
        /// returns horDividingLine_2x. Callers get whichever bitmap the getter names, so swapping
        /// the two right-hand sides swaps what every caller of these properties draws.
        /// </summary>
        public Image QuickEditToolbarSeperatorV => ResourceAdv.horDividingLine_2x;

        /// <summary>
        /// Snap editor toolbar rectangle bitmap group
        /// </summary>
        public Image QuickEditToolbarRectNormal => ResourceAdv.square_normal_2x;

        /// <summary>
        /// With RectNormal above and RectDown below, this completes the rectangle group built on
        /// the square_*_2x resources. SquareNormal, SquareHover and SquareDown near the end of the
        /// class return these same three resources, so editing one group leaves the other on the
        /// old bitmaps unless both are changed.
        /// </summary>
        public Image QuickEditToolbarRectHover => ResourceAdv.square_hover_2x;

        public Image QuickEditToolbarRectDown => ResourceAdv.square_down_2x;

        /// <summary>
        /// Snap editor toolbar ellipse bitmap group
        /// </summary>
        public Image QuickEditToolbarEllipseNormal => ResourceAdv.ellipse_normal_2x;

        /// <summary>
        /// The ellipse_*_2x resources used by this group are also returned by EllipseNormal,
        /// EllipseHover and EllipseDown further down. The plain Ellipse property returns a
        /// different resource, ellipse_2x, so the two kinds of ellipse image can be changed
        /// independently.
        /// </summary>
        public Image QuickEditToolbarEllipseHover => ResourceAdv.ellipse_hover_2x;

        public Image QuickEditToolbarEllipseDown => ResourceAdv.ellipse_down_2x;

        /// <summary>
        /// Snap editor toolbar straight line bitmap group
        /// </summary>
        public Image QuickEditToolbarLineNormal => ResourceAdv.line_normal_2x;

        /// <summary>
        /// LineNormal, LineHover and LineDown in the later region return the same three line_*_2x
        /// resources as this group. ArcLine and BrokenLine have their own resources and do not
        /// share these bitmaps.
        /// </summary>
        public Image QuickEditToolbarLineHover => ResourceAdv.line_hover_2x;

        public Image QuickEditToolbarLineDown => ResourceAdv.line_down_2x;

        /// <summary>
        /// Snap editor toolbar arrow bitmap group
        /// </summary>
        public Image QuickEditToolbarArrowNormal => ResourceAdv.arrow_normal_2x;

        /// <summary>
        /// ArrowNormal, ArrowHover and ArrowDown near the end read these same arrow_*_2x resources;
        /// there, ArrowDown means the pressed state of that group, not a downward arrow.
        /// CurveArrow, ArrowUP and ArrowRight use separate resources.
        /// </summary>
        public Image QuickEditToolbarArrowHover => ResourceAdv.arrow_hover_2x;

        public Image QuickEditToolbarArrowDown => ResourceAdv.arrow_down_2x;

        /// <summary>
        /// Snap editor toolbar brush bitmap group
        /// </summary>
        public Image QuickEditToolbarBrushNormal => ResourceAdv.brush_normal_2x;

        /// <summary>
        /// The brush group shares its three brush_*_2x resources with BrushNormal, BrushHover and
        /// BrushDown later in the class, so both sets always show the same bitmaps unless one of
        /// the getters is repointed.
        /// </summary>
        public Image QuickEditToolbarBrushHover => ResourceAdv.brush_hover_2x;

        public Image QuickEditToolbarBrushDown => ResourceAdv.brush_down_2x;

        /// <summary>
        /// Snap editor toolbar highlighter bitmap group
        /// </summary>
        public Image QuickEditToolbarHighlighterNormal => ResourceAdv.markerPen_normal_2x;

        /// <summary>
        /// The highlighter properties read the markerPen_*_2x resources; the property names and
        /// resource names differ, so a search for "Highlighter" in the resource class will not find
        /// these bitmaps.
        /// </summary>
        public Image QuickEditToolbarHighlighterHover => ResourceAdv.markerPen_hover_2x;

        public Image QuickEditToolbarHighlighterDown => ResourceAdv.markerPen_down_2x;

        /// <summary>
        /// Snap editor toolbar text bitmap group
        /// </summary>
        public Image QuickEditToolbarTextNormal => ResourceAdv.font_normal_2x;

        /// <summary>
        /// The text tool group reads the font_*_2x resources, and FontNormal, FontHover and
        /// FontDown later return the same three. The bold and italic groups below use fontBold_*
        /// and italic_* resources and are separate from these.
        /// </summary>
        public Image QuickEditToolbarTextHover => ResourceAdv.font_hover_2x;

        public Image QuickEditToolbarTextDown => ResourceAdv.font_down_2x;

        /// <summary>
        /// Snap editor toolbar series number bitmap group
        /// </summary>
        public Image QuickEditToolbarSeriesNormal => ResourceAdv.number_2x;

        /// <summary>
        /// The series group reads number_2x, numberHover_2x and numberDown_2x. The Normal resource
        /// name has no "normal" infix, unlike most toolbar groups. Number, NumberHover and
        /// NumberDown in the later region return these exact three resources.
        /// </summary>
        public Image QuickEditToolbarSeriesHover => ResourceAdv.numberHover_2x;

        public Image QuickEditToolbarSeriesDown => ResourceAdv.numberDown_2x;

        /// <summary>
        /// Snap editor toolbar blur bitmap group
        /// </summary>
        public Image QuickEditToolbarBlurNormal => ResourceAdv.blur_normal_2x;

        /// <summary>
        /// The blur group's three blur_*_2x resources are also returned by BlurNormal, BlurHover
        /// and BlurDown further down, so both property sets stay in step only while they name the
        /// same resources.
        /// </summary>
        public Image QuickEditToolbarBlurHover => ResourceAdv.blur_hover_2x;

        public Image QuickEditToolbarBlurDown => ResourceAdv.blur_down_2x;

        /// <summary>
        /// Snap editor toolbar mosaic bitmap group
        /// </summary>
        public Image QuickEditToolbarPixelateNormal => ResourceAdv.mosaic_normal_2x;

        /// <summary>
        /// The pixelate group reads the mosaic_*_2x resources, the same three that MosaicNormal,
        /// MosaicHover and MosaicDown return later on.
        /// </summary>
        public Image QuickEditToolbarPixelateHover => ResourceAdv.mosaic_hover_2x;

        public Image QuickEditToolbarPixelateDown => ResourceAdv.mosaic_down_2x;

        /// <summary>
        /// Snap editor toolbar eraser bitmap group
        /// </summary>
        public Image QuickEditToolbarEraserNormal => ResourceAdv.eraser_normal_2x;

        /// <summary>
        /// The eraser_*_2x resources in this group are shared with EraserNormal, EraserHover and
        /// EraserDown further down.
        /// </summary>
        public Image QuickEditToolbarEraserHover => ResourceAdv.eraser_hover_2x;

        public Image QuickEditToolbarEraserDown => ResourceAdv.eraser_down_2x;

        /// <summary>
        /// Snap editor toolbar undo bitmap group
        /// </summary>
        public Image QuickEditToolbarUndoNormal => ResourceAdv.undo_normal_2x;

        /// <summary>
        /// Undo uses the undo_*_2x resources. The small menu undo pair below reads the separate
        /// small_undo_* resources, and Reback and Redo use their own sets, so none of these change
        /// with this group.
        /// </summary>
        public Image QuickEditToolbarUndoHover => ResourceAdv.undo_hover_2x;

        public Image QuickEditToolbarUndoDown => ResourceAdv.undo_down_2x;

        /// <summary>
        /// Snap editor toolbar advance edit bitmap group
        /// </summary>
        public Image QuickEditToolbarAdvEditNormal => ResourceAdv.edit_normal_2x;

        /// <summary>
        /// The advanced edit group reads edit_*_2x resources, which are separate from the
        /// imageEdit_* resources used by ImageEditNormal and ImageEdit and from the videoEdit_*
        /// resources used by VideoEdit.
        /// </summary>
        public Image QuickEditToolbarAdvEditHover => ResourceAdv.edit_hover_2x;

        public Image QuickEditToolbarAdvEditDown => ResourceAdv.edit_down_2x;

        /// <summary>
        /// Snap editor toolbar alpha scrollbar bitmap group
        /// </summary>
        public Image QuickEditScrollbarDotNormal => ResourceAdv.controlDot_normal_2x;

        /// <summary>
        /// The alpha scrollbar dot group reads controlDot_*_2x; the only group here named
        /// QuickEditScrollbar rather than QuickEditToolbar, so it is easy to miss when scanning the
        /// toolbar names.
        /// </summary>
        public Image QuickEditScrollbarDotHover => ResourceAdv.controlDot_hover_2x;

        public Image QuickEditScrollbarDotDown => ResourceAdv.controlDot_down_2x;

        /// <summary>
        /// Snap editor toolbar thin font dot bitmap group
        /// </summary>
        public Image QuickEditToolbarThinNormal => ResourceAdv._4pxDot_normal_2x;

        /// <summary>
        /// Thin, Middle and Thick map in that order to the _4pxDot, _6pxDot and _10pxDot resource
        /// sets. The leading underscore in each resource name is part of the generated identifier
        /// and must be kept when repointing these getters.
        /// </summary>
        public Image QuickEditToolbarThinHover => ResourceAdv._4pxDot_hover_2x;

        public Image QuickEditToolbarThinDown => ResourceAdv._4pxDot_down_2x;

        /// <summary>
        /// Snap editor toolbar middle font dot bitmap group
        /// </summary>
        public Image QuickEditToolbarMiddleNormal => ResourceAdv._6pxDot_normal_2x;

        /// <summary>
        /// The middle dot group reads _6pxDot_normal_2x, _6pxDot_hover_2x and _6pxDot_down_2x,
        /// between the thin and thick sets.
        /// </summary>
        public Image QuickEditToolbarMiddleHover => ResourceAdv._6pxDot_hover_2x;

        public Image QuickEditToolbarMiddleDown => ResourceAdv._6pxDot_down_2x;

        /// <summary>
        /// Snap editor toolbar thick font dot bitmap group
        /// </summary>
        public Image QuickEditToolbarThickNormal => ResourceAdv._10pxDot_normal_2x;

        /// <summary>
        /// The thick dot group reads the _10pxDot resources, the last of the three dot sizes.
        /// </summary>
        public Image QuickEditToolbarThickHover => ResourceAdv._10pxDot_hover_2x;

        public Image QuickEditToolbarThickDown => ResourceAdv._10pxDot_down_2x;

        /// <summary>
        /// Snap editor toolbar dropdown bitmap group
        /// </summary>
        public Image QuickEditToolbarDropNormal => ResourceAdv.dropDown_normal_2x;

        /// <summary>
        /// The dropdown group uses dropDown_*_2x. The combo-box arrows near the end use
        /// arrowBlack_2x and arrowDownListHover_2x instead and do not follow changes here.
        /// </summary>
        public Image QuickEditToolbarDropHover => ResourceAdv.dropDown_hover_2x;

        public Image QuickEditToolbarDropDown => ResourceAdv.dropDown_down_2x;

        /// <summary>
        /// Snap editor toolbar select bitmap group
        /// </summary>
        public Image QuickEditToolbarSelectNormal => ResourceAdv.selection_normal_2x;

        /// <summary>
        /// The select group reads selection_*_2x, while Select, SelectHover and SelectDown in the
        /// later region read select_*_2x resources; the two sets are separate despite similar
        /// names.
        /// </summary>
        public Image QuickEditToolbarSelectHover => ResourceAdv.selection_hover_2x;

        public Image QuickEditToolbarSelectDown => ResourceAdv.selection_down_2x;

        /// <summary>
        /// Snap editor toolbar close bitmap group
        /// </summary>
        public Image QuickEditToolbarCloseNormal => ResourceAdv.close_normal_2x;

        /// <summary>
        /// The toolbar close group reads close_*_2x. Close2Black, Close2Hover and Close2Down, the
        /// pin window close, frame close, popup close and small menu close each read their own
        /// resources.
        /// </summary>
        public Image QuickEditToolbarCloseHover => ResourceAdv.close_hover_2x;

        public Image QuickEditToolbarCloseDown => ResourceAdv.close_down_2x;

        /// <summary>
        /// Snap editor toolbar share bitmap group
        /// </summary>
        public Image QuickEditToolbarShareNormal => ResourceAdv.share_normal_2x;

        /// <summary>
        /// Share uses share_*_2x; ShareBlack later reads shareBlack_2x and the per-site Share*
        /// icons read their own resources, so this group covers only the toolbar button.
        /// </summary>
        public Image QuickEditToolbarShareHover => ResourceAdv.share_hover_2x;

        public Image QuickEditToolbarShareDown => ResourceAdv.share_down_2x;

        /// <summary>
        /// Snap editor toolbar email bitmap group
        /// </summary>
        public Image QuickEditToolbarEmailNormal => ResourceAdv.email_normal_2x;

        /// <summary>
        /// The email group reads email_*_2x and has no counterpart elsewhere in the class.
        /// </summary>
        public Image QuickEditToolbarEmailHover => ResourceAdv.email_hover_2x;

        public Image QuickEditToolbarEmailDown => ResourceAdv.email_down_2x;

        /// <summary>
        /// Snap editor toolbar upload bitmap group
        /// </summary>
        public Image QuickEditToolbarUploadNormal => ResourceAdv.upload_normal_2x;

        /// <summary>
        /// The upload_*_2x resources here are also returned by UploadNormal, UploadHover and
        /// UploadDown later. Upload2Normal and Upload2Hover read uploadNormal_2x and
        /// uploadHover_2x, which are different resources.
        /// </summary>
        public Image QuickEditToolbarUploadHover => ResourceAdv.upload_hover_2x;

        public Image QuickEditToolbarUploadDown => ResourceAdv.upload_down_2x;

        /// <summary>
        /// Snap editor toolbar pin bitmap group
        /// </summary>
        public Image QuickEditToolbarPinNormal => ResourceAdv.pin_normal_2x;

        /// <summary>
        /// The pin group reads pin_*_2x; PinRatioBackground reads pin_percent, a separate resource
        /// without the _2x suffix.
        /// </summary>
        public Image QuickEditToolbarPinHover => ResourceAdv.pin_hover_2x;

        public Image QuickEditToolbarPinDown => ResourceAdv.pin_down_2x;


        /// <summary>
        /// Snap editor toolbar Redo bitmap group
        /// </summary>
        public Image QuickEditToolbarRedoNormal => ResourceAdv.redoNumber_2x;

        /// <summary>
        /// Toolbar redo reads the redoNumber_* resources, while the plain Redo, RedoHover and
        /// RedoDown properties read redo_*_2x, so the two redo image sets differ.
        /// </summary>
        public Image QuickEditToolbarRedoHover => ResourceAdv.redoNumberHover_2x;

        public Image QuickEditToolbarRedoDown => ResourceAdv.redoNumberDown_2x;

        /// <summary>
        /// Snap editor toolbar save bitmap group
        /// </summary>
        public Image QuickEditToolbarSaveNormal => ResourceAdv.save_normal_2x;

        /// <summary>
        /// The save_*_2x resources here are shared with SaveNormal, SaveHover and SaveDown further
        /// down. SaveBlack, SaveAs, SaveAll and the SaveClip groups each read their own resources.
        /// </summary>
        public Image QuickEditToolbarSaveHover => ResourceAdv.save_hover_2x;

        public Image QuickEditToolbarSaveDown => ResourceAdv.save_down_2x;

        /// <summary>
        /// Snap editor toolbar copy bitmap group
        /// </summary>
        public Image QuickEditToolbarCopyNormal => ResourceAdv.copy_normal_2x;

        /// <summary>
        /// The copy group reads copy_*_2x; the small menu copy pair and CopyBlack use other
        /// resources.
        /// </summary>
        public Image QuickEditToolbarCopyHover => ResourceAdv.copy_hover_2x;

        public Image QuickEditToolbarCopyDown => ResourceAdv.copy_down_2x;

        /// <summary>
        /// Snap editor toolbar OCR bitmap group
        /// </summary>
        public Image QuickEditToolbarOcrNormal => ResourceAdv.ocr_normal_2x;

        /// <summary>
        /// The toolbar OCR group reads ocr_*_2x, while the single Ocr property later reads ocr_2x,
        /// a different resource.
        /// </summary>
        public Image QuickEditToolbarOcrHover => ResourceAdv.ocr_hover_2x;

        public Image QuickEditToolbarOcrDown => ResourceAdv.ocr_down_2x;

        /// <summary>
        /// The AI group reads ai_*_2x resources and follows the same Normal, Hover, Down pattern as
        /// the other toolbar groups.
        /// </summary>
        public Image QuickEditToolbarAiNormal => ResourceAdv.ai_normal_2x;

        public Image QuickEditToolbarAiHover => ResourceAdv.ai_hover_2x;

        public Image QuickEditToolbarAiDown => ResourceAdv.ai_down_2x;
        /// <summary>
        /// Snap editor toolbar Cutout boby bitmap group
        /// </summary>
        public Image QuickEditToolbarCutoutNormal => ResourceAdv.cutout_2x;

        /// <summary>
        /// Hover and Down both return cutout_2x_hover, so the pressed state shows the same bitmap
        /// as hover. The suffix order _2x_hover differs from the *_hover_2x pattern used by most
        /// groups.
        /// </summary>
        public Image QuickEditToolbarCutoutHover => ResourceAdv.cutout_2x_hover;

        /// <summary>
        /// Returns the same resource as QuickEditToolbarCutoutHover; giving the pressed state its
        /// own image means naming another resource here.
        /// </summary>
        public Image QuickEditToolbarCutoutDown => ResourceAdv.cutout_2x_hover;

        /// <summary>
        /// Snap editor toolbar Clearly boby bitmap group
        /// </summary>
        public Image QuickEditToolbarClearlyNormal => ResourceAdv.clearly_2x;

        /// <summary>
        /// Like the cutout group, Hover and Down both return clearly_2x_hover, so these two states
        /// share one bitmap.
        /// </summary>
        public Image QuickEditToolbarClearlyHover => ResourceAdv.clearly_2x_hover;

        public Image QuickEditToolbarClearlyDown => ResourceAdv.clearly_2x_hover;

        /// <summary>
        /// Snap editor toolbar RemoveWatermark body bitmap group
        /// </summary>
        public Image QuickEditToolbarRemoveWatermarkNormal => ResourceAdv.remove_watermark_2x;

        /// <summary>
        /// Hover and Down both return remove_watermark_2x_hover; the Normal property above reads
        /// remove_watermark_2x.
        /// </summary>
        public Image QuickEditToolbarRemoveWatermarkHover => ResourceAdv.remove_watermark_2x_hover;

        public Image QuickEditToolbarRemoveWatermarkDown => ResourceAdv.remove_watermark_2x_hover;

        /// <summary>
        /// Snap editor toolbar facebook bitmap group
        /// </summary>
        public Image QuickEditToolbarFacebookNormal => ResourceAdv.facebook_normal_2x;

        /// <summary>
        /// This share-site group reads facebook_*_2x; the per-site ShareFacebook icon further down
        /// reads a ResourceComm resource instead, so the two images are independent.
        /// </summary>
        public Image QuickEditToolbarFacebookHover => ResourceAdv.facebook_hover_2x;

        public Image QuickEditToolbarFacebookDown => ResourceAdv.facebook_down_2x;

        /// <summary>
        /// Snap editor toolbar twitter bitmap group
        /// </summary>
        public Image QuickEditToolbarTwitterNormal => ResourceAdv.twinter_normal_2x;

        /// <summary>
        /// These getters read the resources named twinter_*_2x; a rename in the resource class has
        /// to be matched here by that exact spelling.
        /// </summary>
        public Image QuickEditToolbarTwitterHover => ResourceAdv.twinter_hover_2x;

        public Image QuickEditToolbarTwitterDown => ResourceAdv.twinter_down_2x;

        /// <summary>
        /// Snap editor toolbar google plus bitmap group
        /// </summary>
        public Image QuickEditToolbarGooglePlusNormal => ResourceAdv.google_normal_2x;

        /// <summary>
        /// The google_*_2x resources used here are separate from ShareGoogle, which reads
        /// ResourceComm.
        /// </summary>
        public Image QuickEditToolbarGooglePlusHover => ResourceAdv.google_hover_2x;

        public Image QuickEditToolbarGooglePlusDown => ResourceAdv.google_down_2x;

        /// <summary>
        /// Snap editor toolbar pinterest bitmap group
        /// </summary>
        public Image QuickEditToolbarPinterestNormal => ResourceAdv.pinster_normal_2x;

        /// <summary>
        /// This group reads the pinster_*_2x resources, spelled differently from the property
        /// names.
        /// </summary>
        public Image QuickEditToolbarPinterestHover => ResourceAdv.pinster_hover_2x;

        public Image QuickEditToolbarPinterestDown => ResourceAdv.pinster_down_2x;

        /// <summary>
        /// Snap editor toolbar arrow bitmap group
        /// </summary>
        public Image QuickEditToolbarCurveArrowNormal => ResourceAdv.freeArrow_normal_2x;

        /// <summary>
        /// The curve arrow group reads freeArrow_*_2x, separate from the straight arrow group's
        /// arrow_*_2x.
        /// </summary>
        public Image QuickEditToolbarCurveArrowHover => ResourceAdv.freeArrow_hover_2x;

        public Image QuickEditToolbarCurveArrowDown => ResourceAdv.freeArrow_down_2x;

        /// <summary>
        /// Snap editor toolbar fullscreen bitmap group
        /// </summary>
        public Image QuickEditToolbarFullscreenNormal => ResourceAdv.screen_all_normal_2x;

        /// <summary>
        /// Fullscreen reads the screen_all_* resources and Unfullscreen reads screen_in_*, so the
        /// two states can be shown from separate resources.
        /// </summary>
        public Image QuickEditToolbarFullscreenHover => ResourceAdv.screen_all_hover_2x;

        public Image QuickEditToolbarFullscreenDown => ResourceAdv.screen_all_down_2x;

        /// <summary>
        /// Snap editor toolbar exit fullscreen bitmap group
        /// </summary>
        public Image QuickEditToolbarUnfullscreenNormal => ResourceAdv.screen_in_normal_2x;

        /// <summary>
        /// Exit fullscreen group, backed by screen_in_normal_2x, screen_in_hover_2x and
        /// screen_in_down_2x.
        /// </summary>
        public Image QuickEditToolbarUnfullscreenHover => ResourceAdv.screen_in_hover_2x;

        public Image QuickEditToolbarUnfullscreenDown => ResourceAdv.screen_in_down_2x;

        /// <summary>
        /// Snap editor toolbar finish bitmap group
        /// </summary>
        public Image QuickEditToolbarFinishNormal => ResourceAdv.ok_normal_2x;

        /// <summary>
        /// The finish group reads ok_*_2x; OkBalck later reads okBalck_2x, a different resource.
        /// </summary>
        public Image QuickEditToolbarFinishHover => ResourceAdv.ok_hover_2x;

        public Image QuickEditToolbarFinishDown => ResourceAdv.ok_down_2x;

        /// <summary>
        /// Snap editor toolbar bold bitmap group
        /// </summary>
        public Image QuickEditToolbarBoldNormal => ResourceAdv.fontBold_normal_2x;

        /// <summary>
        /// The bold group reads fontBold_*_2x, separate from the text tool's font_*_2x set.
        /// </summary>
        public Image QuickEditToolbarBoldHover => ResourceAdv.fontBold_hover_2x;

        public Image QuickEditToolbarBoldDown => ResourceAdv.fontBold_down_2x;

        /// <summary>
        /// Snap editor toolbar italic bitmap group
        /// </summary>
        public Image QuickEditToolbarItalicNormal => ResourceAdv.italic_normal_2x;

        /// <summary>
        /// The italic group reads italic_*_2x, separate from the bold and text tool sets.
        /// </summary>
        public Image QuickEditToolbarItalicHover => ResourceAdv.italic_hover_2x;

        public Image QuickEditToolbarItalicDown => ResourceAdv.italic_down_2x;
        #endregion

        #region Zoomer
        /// <summary>
        /// Zoomer background grid bitmap
        /// </summary>
        public Image ZoomerBackground => ResourceAdv.cross_background_x2;

        /// <summary>
        /// Zoomer scope bitmap when mouse down
        /// </summary>
        public Image ZoomerCrossDown => ResourceAdv.targetConvert_2x;

        /// <summary>
        /// Zoomer scope bitmap when mouse up
        /// </summary>
        public Image ZoomerCrossUp => ResourceAdv.target_2x;

        /// <summary>
        /// Global cross bitmap
        /// </summary>
        public Image Cross => ResourceAdv.cross;
        #endregion

        #region Pin windows
        /// <summary>
        /// Pin window bitmap group
        /// </summary>
        public Image PinWindowCloseNormal => ResourceAdv.dinClose_nomal_2x;

        /// <summary>
        /// Pin window close reads dinClose_*_2x; the Normal entry above names dinClose_nomal_2x, so
        /// that exact spelling must be kept if the resource is renamed.
        /// </summary>
        public Image PinWindowCloseHover => ResourceAdv.dinClose_hover_2x;

        /// <summary>
        /// Pressed state of the pin window close group.
        /// </summary>
        public Image PinWindowCloseDown => ResourceAdv.dinClose_down_2x;

        /// <summary>
        /// Pin ratio percent bg
        /// </summary>
        public Image PinRatioBackground => ResourceAdv.pin_percent;
        #endregion

        #region Frame
        /// <summary>
        /// Frame close bitmap group
        /// </summary>
        public Image FrameCloseBtnNormal => ResourceAdv.topClose_2x;

        /// <summary>
        /// Frame close reads topClose_2x, topCloseHover_2x and topCloseDown_2x. As in the other
        /// frame groups, the Normal resource name has no state word.
        /// </summary>
        public Image FrameCloseBtnHover => ResourceAdv.topCloseHover_2x;

        public Image FrameCloseBtnDown => ResourceAdv.topCloseDown_2x;

        /// <summary>
        /// Frame min bitmap group
        /// </summary>
        public Image FrameMinBtnNormal => ResourceAdv.topMin_2x;

        /// <summary>
        /// Frame minimize reads topMin_2x, topMinHover_2x and topMinDown_2x.
        /// </summary>
        public Image FrameMinBtnHover => ResourceAdv.topMinHover_2x;

        public Image FrameMinBtnDown => ResourceAdv.topMinDown_2x;

        /// <summary>
        /// Frame max bitmap group
        /// </summary>
        public Image FrameMaxBtnNormal => ResourceAdv.max_2x;

        /// <summary>
        /// Frame maximize reads max_2x, maxHover_2x and maxDown_2x, without the top prefix used by
        /// the close, minimize, message and account groups.
        /// </summary>
        public Image FrameMaxBtnHover => ResourceAdv.maxHover_2x;

        public Image FrameMaxBtnDown => ResourceAdv.maxDown_2x;

        /// <summary>
        /// Frame recover bitmap group
        /// </summary>
        public Image FrameRestoreBtnNormal => ResourceAdv.ori_2x;

        /// <summary>
        /// The restore group reads ori_2x, oriHover_2x and oriDown_2x.
        /// </summary>
        public Image FrameRestoreBtnHover => ResourceAdv.oriHover_2x;

        public Image FrameRestoreBtnDown => ResourceAdv.oriDown_2x;

        /// <summary>
        /// Frame message bitmap group
        /// </summary>
        public Image FrameMessageBtnNormal => ResourceAdv.topMessage_2x;

        /// <summary>
        /// Frame message button group; the separate FrameMessageAlert image reads alert_message_2x
        /// and does not change with this group.
        /// </summary>
        public Image FrameMessageBtnHover => ResourceAdv.topMessageHover_2x;

        public Image FrameMessageBtnDown => ResourceAdv.topMessageDown_2x;

        /// <summary>
        /// Frame account bitmap group
        /// </summary>
        public Image FrameAccountBtnNormal => ResourceAdv.topUser_2x;

        /// <summary>
        /// Frame account button group, backed by topUser_* resources; FrameAccountAlert reads
        /// alert_account_2x separately.
        /// </summary>
        public Image FrameAccountBtnHover => ResourceAdv.topUserHover_2x;

        public Image FrameAccountBtnDown => ResourceAdv.topUserDown_2x;

        /// <summary>
        /// Frame account alert bitmap
        /// </summary>
        public Image FrameAccountAlert => ResourceAdv.alert_account_2x;

        /// <summary>
        /// Frame message alert bitmap
        /// </summary>
        public Image FrameMessageAlert => ResourceAdv.alert_message_2x;
        #endregion

        /// <summary>
        /// The small menu images come in Normal and Hover pairs only, with no Down property, for
        /// close, undo, save and copy. They read small_*_2x resources, separate from the toolbar
        /// groups of the same actions.
        /// </summary>
        public Image MenuCloseNormal => ResourceAdv.small_close_normal_2x;

        public Image MenuCloseHover => ResourceAdv.small_close_hover_2x;

        public Image MenuUndoNormal => ResourceAdv.small_undo_normal_2x;

        public Image MenuUndoHover => ResourceAdv.small_undo_hover_2x;

        public Image MenuSaveNormal => ResourceAdv.small_save_normal_2x;

        public Image MenuSaveHover => ResourceAdv.small_save_hover_2x;

        public Image MenuCopyNormal => ResourceAdv.small_copy_normal_2x;

        public Image MenuCopyHover => ResourceAdv.small_copy_hover_2x;

        #region Popup
        /// <summary>
        /// Popup header logo
        /// </summary>
        public Image PopupHeaderLogo => ResourceAdv.logo36;

        /// <summary>
        /// Popup close bitmap group
        /// </summary>
        public Image PopupCloseNormal => ResourceAdv.pop_upload_close_normal_2x;

        /// <summary>
        /// The popup close and help groups read pop_upload_*_2x resources, separate from every
        /// other close and help image in this class.
        /// </summary>
        public Image PopupCloseHover => ResourceAdv.pop_upload_close_hover_2x;

        public Image PopupCloseDown => ResourceAdv.pop_upload_close_down_2x;

        /// <summary>
        /// Popup help bitmap group
        /// </summary>
        public Image PopupHelpNormal => ResourceAdv.pop_upload_help_normal_2x;

        /// <summary>
        /// Hover state of the popup help group; Help, HelpHover and HelpDown later read help_*_2x
        /// resources instead.
        /// </summary>
        public Image PopupHelpHover => ResourceAdv.pop_upload_help_hover_2x;

        public Image PopupHelpDown => ResourceAdv.pop_upload_help_down_2x;

        /// <summary>
        /// Switch background bitmap when enable
        /// </summary>
        public Image SwitchYesBack => ResourceAdv.pop_upload_bg_yes_2x;

        /// <summary>
        /// Switch background bitmap when disable
        /// </summary>
        public Image SwitchNoBack => ResourceAdv.pop_upload_bg_no_2x;

        /// <summary>
        /// Switch slider bitmaps when disable or enable
        /// </summary>
        public Image SwitchSliderNormal => ResourceAdv.pop_upload_slid_normal_2x;

        /// <summary>
        /// The switch slider has Normal and Hover images but no Down image, and the same slider
        /// images serve both switch states; the on or off look comes from SwitchYesBack or
        /// SwitchNoBack.
        /// </summary>
        public Image SwitchSliderHover => ResourceAdv.pop_upload_slid_hover_2x;
        #endregion

        /// <summary>
        /// Seven of the thirteen Share* properties read ResourceComm sharemi_* resources; the other
        /// six read ResourceAdv menu*_2x bitmaps. These icons have a single image each, with no
        /// hover or down variants.
        /// </summary>
        public Image ShareBebo => ResourceComm.sharemi_bebo;

        public Image ShareDigg => ResourceComm.sharemi_digg;

        /// <summary>
        /// This one and ShareLinkedin, ShareQQ, ShareQzone, ShareTenecntWeibo and ShareSinaWeibo
        /// read ResourceAdv instead of ResourceComm.
        /// </summary>
        public Image ShareDouban => ResourceAdv.menuDB_2x;

        public Image ShareFacebook => ResourceComm.sharemi_facebook;

        public Image ShareGoogle => ResourceComm.sharemi_google;

        public Image ShareLinkedin => ResourceAdv.menuLy_2x;

        public Image ShareMyspace => ResourceComm.sharemi_myspace;

        public Image SharePinterest => ResourceComm.sharemi_pinterest;

        public Image ShareQQ => ResourceAdv.menuQQ_2x;

        public Image ShareQzone => ResourceAdv.menuQZ_2x;

        public Image ShareTenecntWeibo => ResourceAdv.menuTxwb_2x;

        public Image ShareSinaWeibo => ResourceAdv.menuXL_2x;

        public Image ShareTwitter => ResourceComm.sharemi_twitter;

        /// <summary>
        /// TopBuy reads topBuy_* resources; MenuBuy further down reads separate menuBuy_*
        /// resources.
        /// </summary>
        public Image TopBuyNormal => ResourceAdv.topBuy_2x;

        public Image TopBuyHover => ResourceAdv.topBuyHover_2x;

        public Image TopBuyDown => ResourceAdv.topBuyDown_2x;

        /// <summary>
        /// TopMore reads topMore_2x, topMoreHover_2x and topMoreDown_2x.
        /// </summary>
        public Image TopMoreNormal => ResourceAdv.topMore_2x;

        public Image TopMoreHover => ResourceAdv.topMoreHover_2x;

        public Image TopMoreDown => ResourceAdv.topMoreDown_2x;

        /// <summary>
        /// The only member typed Icon rather than Image, the only one read from Resources, and the
        /// only virtual one, so a derived table can return a different icon while keeping every
        /// other mapping.
        /// </summary>
        public virtual Icon AppIcon => Resources.screenshot;

        /// <summary>
        /// The menu groups from here on read menu*_2x resources in Normal, Hover and Down triads,
        /// where the Normal resource name has no state word.
        /// </summary>
        public Image MenuArrowNormal => ResourceAdv.menuArrow_2x;

        public Image MenuArrowHover => ResourceAdv.menuArrowHover_2x;

        public Image MenuArrowDown => ResourceAdv.menuArrowDown_2x;

        public Image MenuNewNormal => ResourceAdv.menuNew_2x;

        public Image MenuNewHover => ResourceAdv.menuNewHover_2x;

        public Image MenuNewDown => ResourceAdv.menuNewDown_2x;

        public Image MenuOpenNormal => ResourceAdv.menuOpen_2x;

        public Image MenuOpenHover => ResourceAdv.menuOpenHover_2x;

        public Image MenuOpenDown => ResourceAdv.menuOpenDown_2x;

        /// <summary>
        /// Open-from-clipboard reads menuOpenClip_* resources.
        /// </summary>
        public Image MenuOpenFromClipboardNormal => ResourceAdv.menuOpenClip_2x;

        public Image MenuOpenFromClipboardHover => ResourceAdv.menuOpenClipHover_2x;

        public Image MenuOpenFromClipboardDown => ResourceAdv.menuOpenClipDown_2x;

        public Image MenuCrossHairNormal => ResourceAdv.menuCrossLine_2x;

        public Image MenuCrossHairHover => ResourceAdv.menuCrossLineHover_2x;

        public Image MenuCrossHairDown => ResourceAdv.menuCrossLineDown_2x;

        /// <summary>
        /// MenuColorPick, MenuColorPickHover and MenuColorPickDown further down return these same
        /// menuColorPick_* resources under another set of names.
        /// </summary>
        public Image MenuColorPickerNormal => ResourceAdv.menuColorPick_2x;

        public Image MenuColorPickerHover => ResourceAdv.menuColorPickHover_2x;

        public Image MenuColorPickerDown => ResourceAdv.menuColorPickDown_2x;

        /// <summary>
        /// The palette group reads menuColorBoard_*, the same resources returned later by
        /// MenuColorBoard, MenuColorBoardHover and MenuColorBoardDown.
        /// </summary>
        public Image MenuColorPaletteNormal => ResourceAdv.menuColorBoard_2x;

        public Image MenuColorPaletteHover => ResourceAdv.menuColorBoardHover_2x;

        public Image MenuColorPaletteDown => ResourceAdv.menuColorBoardDown_2x;

        public Image MenuWhiteBoardNormal => ResourceAdv.menuWhiteBoard_2x;

        public Image MenuWhiteBoardHover => ResourceAdv.menuWhiteBoardHover_2x;

        public Image MenuWhiteBoardDown => ResourceAdv.menuWhiteBoardDown_2x;

        public Image MenuScrRecorderProNormal => ResourceAdv.menuScreenRecorder_2x;

        public Image MenuScrRecorderProHover => ResourceAdv.menuScreenRecorderHover_2x;

        public Image MenuScrRecorderProDown => ResourceAdv.menuScreenRecorderDown_2x;

        public Image MenuVideoDownloadCaptureNormal => ResourceAdv.menuVideoDownload_2x;

        public Image MenuVideoDownloadCaptureHover => ResourceAdv.menuVideoDownloadHover_2x;

        public Image MenuVideoDownloadCaptureDown => ResourceAdv.menuVideoDownloadDown_2x;

        public Image MenuPhoneManagerNormal => ResourceAdv.menuPhoneManager_2x;

        public Image MenuPhoneManagerHover => ResourceAdv.menuPhoneManagerHover_2x;

        public Image MenuPhoneManagerDown => ResourceAdv.menuPhoneManagerDown_2x;

        public Image MenuOnlineVideoConverterNormal => ResourceAdv.menuVideoConvert_2x;

        public Image MenuOnlineVideoConverterHover => ResourceAdv.menuVideoConvertHover_2x;

        public Image MenuOnlineVideoConverterDown => ResourceAdv.menuVideoConvertDown_2x;

        public Image MenuOnlineAudioRecorderNormal => ResourceAdv.menuAudioRecoder_2x;

        public Image MenuOnlineAudioRecorderHover => ResourceAdv.menuAudioRecoderHover_2x;

        public Image MenuOnlineAudioRecorderDown => ResourceAdv.menuAudioRecoderDown_2x;

        public Image MenuOptionsNormal => ResourceAdv.menuSet_2x;

        public Image MenuOptionsHover => ResourceAdv.menuSetHover_2x;

        public Image MenuOptionsDown => ResourceAdv.menuSetDown_2x;

        /// <summary>
        /// The user guide group reads the menuTutarial_* resources; that spelling must match the
        /// resource class.
        /// </summary>
        public Image MenuUserGuideNormal => ResourceAdv.menuTutarial_2x;

        public Image MenuUserGuideHover => ResourceAdv.menuTutarialHover_2x;

        public Image MenuUserGuideDown => ResourceAdv.menuTutarialDown_2x;

        public Image MenuForumNormal => ResourceAdv.menuForum_2x;

        public Image MenuForumHover => ResourceAdv.menuForumHover_2x;

        public Image MenuForumDown => ResourceAdv.menuForumDown_2x;

        public Image MenuBuyNormal => ResourceAdv.menuBuy_2x;

        public Image MenuBuyHover => ResourceAdv.menuBuyHover_2x;

        public Image MenuBuyDown => ResourceAdv.menuBuyDown_2x;

        /// <summary>
        /// The update group reads the menuRefresh_* resources.
        /// </summary>
        public Image MenuUpdateNormal => ResourceAdv.menuRefresh_2x;

        public Image MenuUpdateHover => ResourceAdv.menuRefreshHover_2x;

        public Image MenuUpdateDown => ResourceAdv.menuRefreshDown_2x;

        public Image MenuAboutNormal => ResourceAdv.menuAbout_2x;

        public Image MenuAboutHover => ResourceAdv.menuAboutHover_2x;

        public Image MenuAboutDown => ResourceAdv.menuAboutDown_2x;

        /// <summary>
        /// UploadImageNormal and the later UploadImage both return uploadImage_2x.
        /// </summary>
        public Image UploadImageNormal => ResourceAdv.uploadImage_2x;

        public Image UploadImageHover => ResourceAdv.uploadImageHover_2x;

        public Image UploadImageDown => ResourceAdv.uploadImageDown_2x;

        /// <summary>
        /// The Normal image reads webScreenShot_2x1, while the later WebScreenShot property reads
        /// webScreenShot_2x, so the two return different resources.
        /// </summary>
        public Image WebScreenShotNormal => ResourceAdv.webScreenShot_2x1;

        public Image WebScreenShotHover => ResourceAdv.webScreenShotHover_2x;

        public Image WebScreenShotDown => ResourceAdv.webScreenShotDown_2x;

        /// <summary>
        /// TaskSchedulerNormal and the later TaskScheduler both return taskScheduler_2x.
        /// </summary>
        public Image TaskSchedulerNormal => ResourceAdv.taskScheduler_2x;

        public Image TaskSchedulerHover => ResourceAdv.taskSchedulerHover_2x;

        public Image TaskSchedulerDown => ResourceAdv.taskSchedulerDown_2x;
        
        /// <summary>
        /// ImageEditNormal and the later ImageEdit both return imageEdit_2x.
        /// </summary>
        public Image ImageEditNormal => ResourceAdv.imageEdit_2x;

        public Image ImageEditHover => ResourceAdv.imageEditHover_2x;

        public Image ImageEditDown => ResourceAdv.imageEditDown_2x;
        #region  Not initialize
        /// <summary>
        /// The members in this region use block-bodied getters instead of the =&gt; form above;
        /// they behave the same, each returning one ResourceAdv resource when read.
        /// </summary>
        public Image About
        {
            get { return ResourceAdv.about_2x; }
        }

        public Image AboutDown
        {
            get { return ResourceAdv.aboutDown_2x; }
        }

        public Image AboutHover
        {
            get { return ResourceAdv.aboutHover_2x; }
        }

        /// <summary>
        /// The AddM group reads addM_2x, addMHover_2x and addMDown_2x.
        /// </summary>
        public Image AddMNormal
        {
            get { return ResourceAdv.addM_2x; }
        }

        public Image AddMDown
        {
            get { return ResourceAdv.addMDown_2x; }
        }

        public Image AddMHover
        {
            get { return ResourceAdv.addMHover_2x; }
        }

        /// <summary>
        /// Here the base image of the group is the Black variant, paired with Hover and Down; the
        /// same Black, Hover, Down pattern recurs in many groups below.
        /// </summary>
        public Image AiqiyiBlack
        {
            get { return ResourceAdv.aiqiyiBlack_2x; }
        }

        public Image AiqiyiDown
        {
            get { return ResourceAdv.aiqiyiDown_2x; }
        }

        public Image AiqiyiHover
        {
            get { return ResourceAdv.aiqiyiHover_2x; }
        }

        public Image Alert
        {
            get { return ResourceAdv.alert_2x; }
        }

        public Image AllScreenBlack
        {
            get { return ResourceAdv.allScreenBlack_2x; }
        }

        public Image AllScreenDown
        {
            get { return ResourceAdv.allScreenDown_2x; }
        }

        public Image AllScreenHover
        {
            get { return ResourceAdv.allScreenHover_2x; }
        }

        /// <summary>
        /// The arrow end-style images come as ArrowAllDot, ArrowAllLine, ArrowEndDot, ArrowEndLine,
        /// ArrowStartDot and ArrowStartLine, each with Hover and Down variants read from matching
        /// resources.
        /// </summary>
        public Image ArrowAllDot
        {
            get { return ResourceAdv.arrowAllDot_2x; }
        }

        public Image ArrowAllDotDown
        {
            get { return ResourceAdv.arrowAllDotDown_2x; }
        }

        public Image ArrowAllDotHover
        {
            get { return ResourceAdv.arrowAllDotHover_2x; }
        }

        public Image ArrowAllLine
        {
            get { return ResourceAdv.arrowAllLine_2x; }
        }

        public Image ArrowAllLineDown
        {
            get { return ResourceAdv.arrowAllLineDown_2x; }
        }

        public Image ArrowAllLineHover
        {
            get { return ResourceAdv.arrowAllLineHover_2x; }
        }

        /// <summary>
        /// ArrowBlack returns arrowBlack_2x, the same resource that CboArrowNormal returns near the
        /// end.
        /// </summary>
        public Image ArrowBlack
        {
            get { return ResourceAdv.arrowBlack_2x; }
        }

        /// <summary>
        /// ArrowDownListHover returns arrowDownListHover_2x, the same resource CboArrowHover
        /// returns.
        /// </summary>
        public Image ArrowDownListHover
        {
            get { return ResourceAdv.arrowDownListHover_2x; }
        }

        public Image ArrowEndDot
        {
            get { return ResourceAdv.arrowEndDot_2x; }
        }

        public Image ArrowEndDotDown
        {
            get { return ResourceAdv.arrowEndDotDown_2x; }
        }

        public Image ArrowEndDotHover
        {
            get { return ResourceAdv.arrowEndDotHover_2x; }
        }

        public Image ArrowEndLine
        {
            get { return ResourceAdv.arrowEndLine_2x; }
        }

        public Image ArrowEndLineDown
        {
            get { return ResourceAdv.arrowEndLineDown_2x; }
        }

        public Image ArrowEndLineHover
        {
            get { return ResourceAdv.arrowEndLineHover_2x; }
        }

        public Image ArrowRight
        {
            get { return ResourceAdv.arrowRight_2x; }
        }

        public Image ArrowRightDown
        {
            get { return ResourceAdv.arrowRightDown_2x; }
        }

        public Image ArrowRightHover
        {
            get { return ResourceAdv.arrowRightHover_2x; }
        }

        public Image ArrowStartDot
        {
            get { return ResourceAdv.arrowStartDot_2x; }
        }

        public Image ArrowStartDotDown
        {
            get { return ResourceAdv.arrowStartDotDown_2x; }
        }

        public Image ArrowStartDotHover
        {
            get { return ResourceAdv.arrowStartDotHover_2x; }
        }

        public Image ArrowStartLine
        {
            get { return ResourceAdv.arrowStartLine_2x; }
        }

        public Image ArrowStartLineDown
        {
            get { return ResourceAdv.arrowStartLineDown_2x; }
        }

        public Image ArrowStartLineHover
        {
            get { return ResourceAdv.arrowStartLineHover_2x; }
        }

        public Image ArrowUP
        {
            get { return ResourceAdv.arrowUP_2x; }
        }

        public Image ArrowUPDown
        {
            get { return ResourceAdv.arrowUPDown_2x; }
        }

        public Image ArrowUPHover
        {
            get { return ResourceAdv.arrowUPHover_2x; }
        }

        public Image BlueArrow
        {
            get { return ResourceAdv.blueArrow_2x; }
        }

        /// <summary>
        /// BlueBM, BlueFM and the Red and Yellow pairs later are single images without hover or
        /// down variants.
        /// </summary>
        public Image BlueBM
        {
            get { return ResourceAdv.blueBM_2x; }
        }

        public Image BlueFM
        {
            get { return ResourceAdv.blueFM_2x; }
        }

        public Image BSelect
        {
            get { return ResourceAdv.bSelect_2x; }
        }

        public Image BSelectDown
        {
            get { return ResourceAdv.bSelectDown_2x; }
        }

        public Image BSelectHover
        {
            get { return ResourceAdv.bSelectHover_2x; }
        }

        public Image Camera2
        {
            get { return ResourceAdv.camera2_2x; }
        }

        public Image Camera2Down
        {
            get { return ResourceAdv.camera2Down_2x; }
        }

        public Image Camera2Hover
        {
            get { return ResourceAdv.camera2Hover_2x; }
        }

        public Image CameraPhoto
        {
            get { return ResourceAdv.cameraPhoto_2x; }
        }

        /// <summary>
        /// Check and Checked read check_2x and checked_2x, one image per state.
        /// </summary>
        public Image Check
        {
            get { return ResourceAdv.check_2x; }
        }

        public Image Checked
        {
            get { return ResourceAdv.checked_2x; }
        }

        public Image Close2Black
        {
            get { return ResourceAdv.close2Black_2x; }
        }

        public Image Close2Down
        {
            get { return ResourceAdv.close2Down_2x; }
        }

        public Image Close2Hover
        {
            get { return ResourceAdv.close2Hover_2x; }
        }

        /// <summary>
        /// ColorPicker is a single image, separate from the menu color picker triad.
        /// </summary>
        public Image ColorPicker
        {
            get { return ResourceAdv.colorPicker_2x; }
        }

        public Image CopyBlack
        {
            get { return ResourceAdv.copyBlack_2x; }
        }

        public Image CrossLine
        {
            get { return ResourceAdv.crossLine_2x; }
        }

        public Image DiaB
        {
            get { return ResourceAdv.diaB_2x; }
        }

        public Image DiaBDown
        {
            get { return ResourceAdv.diaBDown_2x; }
        }

        public Image DiaBHover
        {
            get { return ResourceAdv.diaBHover_2x; }
        }

        public Image DropboxBlack
        {
            get { return ResourceAdv.dropboxBlack_2x; }
        }

        public Image DropboxDown
        {
            get { return ResourceAdv.dropboxDown_2x; }
        }

        public Image DropboxHover
        {
            get { return ResourceAdv.dropboxHover_2x; }
        }

        public Image Effct
        {
            get { return ResourceAdv.effct_2x; }
        }

        public Image EffctDown
        {
            get { return ResourceAdv.effctDown_2x; }
        }

        public Image EffctHover
        {
            get { return ResourceAdv.effctHover_2x; }
        }

        public Image ExitBlack
        {
            get { return ResourceAdv.exitBlack_2x; }
        }

        public Image ExitDown
        {
            get { return ResourceAdv.exitDown_2x; }
        }

        public Image ExitHover
        {
            get { return ResourceAdv.exitHover_2x; }
        }

        public Image Fill
        {
            get { return ResourceAdv.fill_2x; }
        }

        public Image FillB
        {
            get { return ResourceAdv.fillB_2x; }
        }

        public Image FillBDown
        {
            get { return ResourceAdv.fillBDown_2x; }
        }

        public Image FillBHover
        {
            get { return ResourceAdv.fillBHover_2x; }
        }

        public Image FillDown
        {
            get { return ResourceAdv.fillDown_2x; }
        }

        public Image FillHover
        {
            get { return ResourceAdv.fillHover_2x; }
        }

        public Image Flat
        {
            get { return ResourceAdv.flat_2x; }
        }

        public Image FlatDown
        {
            get { return ResourceAdv.flatDown_2x; }
        }

        public Image FlatHover
        {
            get { return ResourceAdv.flatHover_2x; }
        }

        public Image FreeShotBlack
        {
            get { return ResourceAdv.freeShotBlack_2x; }
        }

        public Image FreeShotDown
        {
            get { return ResourceAdv.freeShotDown_2x; }
        }

        public Image FreeShotHover
        {
            get { return ResourceAdv.freeShotHover_2x; }
        }

        public Image FtpBlack
        {
            get { return ResourceAdv.ftpBlack_2x; }
        }

        public Image FtpDown
        {
            get { return ResourceAdv.ftpDown_2x; }
        }

        public Image FtpHover
        {
            get { return ResourceAdv.ftpHover_2x; }
        }

        public Image GoogleDriveBlack
        {
            get { return ResourceAdv.googleDriveBlack_2x; }
        }

        public Image GoogleDriveDown
        {
            get { return ResourceAdv.googleDriveDown_2x; }
        }

        public Image GoogleDriveHover
        {
            get { return ResourceAdv.googleDriveHover_2x; }
        }

        public Image Help
        {
            get { return ResourceAdv.help_2x; }
        }

        public Image HelpDown
        {
            get { return ResourceAdv.helpDown_2x; }
        }

        public Image HelpHover
        {
            get { return ResourceAdv.helpHover_2x; }
        }

        public Image HightlightB
        {
            get { return ResourceAdv.hightlightB_2x; }
        }

        public Image HightlightBDown
        {
            get { return ResourceAdv.hightlightBDown_2x; }
        }

        public Image HightlightBHover
        {
            get { return ResourceAdv.hightlightBHover_2x; }
        }

        public Image HightlightFill
        {
            get { return ResourceAdv.hightlightFill_2x; }
        }

        public Image HightlightFillDown
        {
            get { return ResourceAdv.hightlightFillDown_2x; }
        }

        public Image HightlightFillHover
        {
            get { return ResourceAdv.hightlightFillHover_2x; }
        }

        /// <summary>
        /// Same resource as ImageEditNormal.
        /// </summary>
        public Image ImageEdit
        {
            get { return ResourceAdv.imageEdit_2x; }
        }

        public Image CaptureHistory
        {
            get { return ResourceAdv.captureHistory_2x; }
        }

        /// <summary>
        /// Reads ocr_2x, unlike the toolbar OCR group's ocr_*_2x set.
        /// </summary>
        public Image Ocr
        {
            get { return ResourceAdv.ocr_2x; }
        }

        public Image ToRecord
        {
            get { return ResourceAdv.to_record_2x; }
        }

        public Image ImageEditBlack
        {
            get { return ResourceAdv.imageEditBlack_2x; }
        }

        /// <summary>
        /// LoginIcon and LoginLogo are single images read from loginIcon_2x and loginLogo_2x.
        /// </summary>
        public Image LoginIcon
        {
            get { return ResourceAdv.loginIcon_2x; }
        }

        public Image LoginLogo
        {
            get { return ResourceAdv.loginLogo_2x; }
        }

        public Image MessageB
        {
            get { return ResourceAdv.messageB_2x; }
        }

        public Image MessageBDown
        {
            get { return ResourceAdv.messageBDown_2x; }
        }

        public Image MessageBHover
        {
            get { return ResourceAdv.messageBHover_2x; }
        }

        public Image MirroH
        {
            get { return ResourceAdv.mirroH_2x; }
        }

        public Image MirroHDown
        {
            get { return ResourceAdv.mirroHDown_2x; }
        }

        public Image MirroHHover
        {
            get { return ResourceAdv.mirroHHover_2x; }
        }

        public Image MirroV
        {
            get { return ResourceAdv.mirroV_2x; }
        }

        public Image MirroVDown
        {
            get { return ResourceAdv.mirroVDown_2x; }
        }

        public Image MirroVHover
        {
            get { return ResourceAdv.mirroVHover_2x; }
        }

        /// <summary>
        /// A single background image with no state variants.
        /// </summary>
        public Image ModeHoverBg
        {
            get { return ResourceAdv.modeHoverBg_2x; }
        }

        public Image New
        {
            get { return ResourceAdv.new_2x; }
        }

        public Image NewBlack
        {
            get { return ResourceAdv.newBlack_2x; }
        }

        public Image NewDown
        {
            get { return ResourceAdv.newDown_2x; }
        }

        public Image NewHover
        {
            get { return ResourceAdv.newHover_2x; }
        }

        /// <summary>
        /// Same three number resources as the QuickEditToolbarSeries group.
        /// </summary>
        public Image Number
        {
            get { return ResourceAdv.number_2x; }
        }

        public Image NumberDown
        {
            get { return ResourceAdv.numberDown_2x; }
        }

        public Image NumberHover
        {
            get { return ResourceAdv.numberHover_2x; }
        }

        /// <summary>
        /// Reads okBalck_2x; the spelling must match the resource class exactly.
        /// </summary>
        public Image OkBalck
        {
            get { return ResourceAdv.okBalck_2x; }
        }

        public Image OneButtonBlack
        {
            get { return ResourceAdv.oneButtonBlack_2x; }
        }

        public Image OneButtonDown
        {
            get { return ResourceAdv.oneButtonDown_2x; }
        }

        public Image OneButtonHover
        {
            get { return ResourceAdv.oneButtonHover_2x; }
        }

        public Image Palette
        {
            get { return ResourceAdv.palette_2x; }
        }

        public Image PolygonShotBlack
        {
            get { return ResourceAdv.polygonShotBlack_2x; }
        }

        public Image PolygonShotDown
        {
            get { return ResourceAdv.polygonShotDown_2x; }
        }

        public Image PolygonShotHover
        {
            get { return ResourceAdv.polygonShotHover_2x; }
        }

        public Image PrintBlack
        {
            get { return ResourceAdv.printBlack_2x; }
        }

        public Image PrintDown
        {
            get { return ResourceAdv.printDown_2x; }
        }

        public Image PrintHover
        {
            get { return ResourceAdv.printHover_2x; }
        }

        public Image Reback
        {
            get { return ResourceAdv.reback_2x; }
        }

        public Image RebackDown
        {
            get { return ResourceAdv.rebackDown_2x; }
        }

        public Image RebackHover
        {
            get { return ResourceAdv.rebackHover_2x; }
        }

        public Image RecordAudio
        {
            get { return ResourceAdv.recordAudio_2x; }
        }

        public Image RecordAudioDown
        {
            get { return ResourceAdv.recordAudioDown_2x; }
        }

        public Image RecordAudioHover
        {
            get { return ResourceAdv.recordAudioHover_2x; }
        }

        public Image RecordDelete
        {
            get { return ResourceAdv.recordDelete_2x; }
        }

        public Image RecordDeleteDown
        {
            get { return ResourceAdv.recordDeleteDown_2x; }
        }

        public Image RecordDeleteHover
        {
            get { return ResourceAdv.recordDeleteHover_2x; }
        }

        public Image RecordEdit
        {
            get { return ResourceAdv.recordEdit_2x; }
        }

        public Image RecordEditDown
        {
            get { return ResourceAdv.recordEditDown_2x; }
        }

        public Image RecordEditHover
        {
            get { return ResourceAdv.recordEditHover_2x; }
        }

        public Image RecordFolder
        {
            get { return ResourceAdv.recordFolder_2x; }
        }

        public Image RecordFolderDown
        {
            get { return ResourceAdv.recordFolderDown_2x; }
        }

        public Image RecordFolderHover
        {
            get { return ResourceAdv.recordFolderHover_2x; }
        }

        public Image RecordRecord
        {
            get { return ResourceAdv.recordRecord_2x; }
        }

        public Image RecordRecordDown
        {
            get { return ResourceAdv.recordRecordDown_2x; }
        }

        public Image RecordRecordHover
        {
            get { return ResourceAdv.recordRecordHover_2x; }
        }

        public Image RecordShare
        {
            get { return ResourceAdv.recordShare_2x; }
        }

        public Image RecordShareBlack
        {
            get { return ResourceAdv.recordShareBlack_2x; }
        }

        public Image RecordShareDown
        {
            get { return ResourceAdv.recordShareDown_2x; }
        }

        public Image RecordShareHover
        {
            get { return ResourceAdv.recordShareHover_2x; }
        }

        public Image RecordView
        {
            get { return ResourceAdv.recordView_2x; }
        }

        public Image RecordViewDown
        {
            get { return ResourceAdv.recordViewDown_2x; }
        }

        public Image RecordViewHover
        {
            get { return ResourceAdv.recordViewHover_2x; }
        }

        public Image RecShotBlack
        {
            get { return ResourceAdv.recShotBlack_2x; }
        }

        public Image RecShotDown
        {
            get { return ResourceAdv.recShotDown_2x; }
        }

        public Image RecShotHover
        {
            get { return ResourceAdv.recShotHover_2x; }
        }

        /// <summary>
        /// Single images, like the blue and yellow pairs.
        /// </summary>
        public Image RedBM
        {
            get { return ResourceAdv.redBM_2x; }
        }

        public Image RedFM
        {
            get { return ResourceAdv.redFM_2x; }
        }

        /// <summary>
        /// Reads redo_2x, unlike the toolbar redo group, which reads redoNumber_2x.
        /// </summary>
        public Image Redo
        {
            get { return ResourceAdv.redo_2x; }
        }

        public Image RedoDown
        {
            get { return ResourceAdv.redoDown_2x; }
        }

        public Image RedoHover
        {
            get { return ResourceAdv.redoHover_2x; }
        }

        public Image RepeatBlack
        {
            get { return ResourceAdv.repeatBlack_2x; }
        }

        public Image RepeatDown
        {
            get { return ResourceAdv.repeatDown_2x; }
        }

        public Image RepeatHover
        {
            get { return ResourceAdv.repeatHover_2x; }
        }

        public Image RightRecordBlack
        {
            get { return ResourceAdv.rightRecordBlack_2x; }
        }

        public Image RightShotBlack
        {
            get { return ResourceAdv.rightShotBlack_2x; }
        }

        public Image RightShotBlue
        {
            get { return ResourceAdv.rightShotBlue_2x; }
        }

        public Image RightShotDown
        {
            get { return ResourceAdv.rightShotDown_2x; }
        }

        public Image RightShotHover
        {
            get { return ResourceAdv.rightShotHover_2x; }
        }

        public Image RightStop2Black
        {
            get { return ResourceAdv.rightStop2Black_2x; }
        }

        public Image RightStop2Down
        {
            get { return ResourceAdv.rightStop2Down_2x; }
        }

        public Image RightStop2Hover
        {
            get { return ResourceAdv.rightStop2Hover_2x; }
        }

        public Image RightStopBlack
        {
            get { return ResourceAdv.rightStopBlack_2x; }
        }

        public Image RightStopDown
        {
            get { return ResourceAdv.rightStopDown_2x; }
        }

        public Image RightStopHover
        {
            get { return ResourceAdv.rightStopHover_2x; }
        }

        public Image RotateLeft
        {
            get { return ResourceAdv.rotateLeft_2x; }
        }

        public Image RotateLeftDown
        {
            get { return ResourceAdv.rotateLeftDown_2x; }
        }

        public Image RotateLeftHover
        {
            get { return ResourceAdv.rotateLeftHover_2x; }
        }

        public Image RotateRight
        {
            get { return ResourceAdv.rotateRight_2x; }
        }

        public Image RotateRightDown
        {
            get { return ResourceAdv.rotateRightDown_2x; }
        }

        public Image RotateRightHover
        {
            get { return ResourceAdv.rotateRightHover_2x; }
        }

        public Image SaveAllBlack
        {
            get { return ResourceAdv.saveAllBlack_2x; }
        }

        public Image SaveAllDown
        {
            get { return ResourceAdv.saveAllDown_2x; }
        }

        public Image SaveAllHover
        {
            get { return ResourceAdv.saveAllHover_2x; }
        }

        public Image SaveAsBlack
        {
            get { return ResourceAdv.saveAsBlack_2x; }
        }

        public Image SaveAsDown
        {
            get { return ResourceAdv.saveAsDown_2x; }
        }

        public Image SaveAsHover
        {
            get { return ResourceAdv.saveAsHover_2x; }
        }

        public Image SaveBlack
        {
            get { return ResourceAdv.saveBlack_2x; }
        }

        /// <summary>
        /// SaveClip1, SaveClip2 and SaveClip3 are separate groups, each with its own Hover and Down
        /// resources.
        /// </summary>
        public Image SaveClip1
        {
            get { return ResourceAdv.saveClip1_2x; }
        }

        public Image SaveClip1Down
        {
            get { return ResourceAdv.saveClip1Down_2x; }
        }

        public Image SaveClip1Hover
        {
            get { return ResourceAdv.saveClip1Hover_2x; }
        }

        public Image SaveClip2
        {
            get { return ResourceAdv.saveClip2_2x; }
        }

        public Image SaveClip2Down
        {
            get { return ResourceAdv.saveClip2Down_2x; }
        }

        public Image SaveClip2Hover
        {
            get { return ResourceAdv.saveClip2Hover_2x; }
        }

        public Image SaveClip3
        {
            get { return ResourceAdv.saveClip3_2x; }
        }

        public Image SaveClip3Down
        {
            get { return ResourceAdv.saveClip3Down_2x; }
        }

        public Image SaveClip3Hover
        {
            get { return ResourceAdv.saveClip3Hover_2x; }
        }

        public Image ScrollShotBlack
        {
            get { return ResourceAdv.scrollShotBlack_2x; }
        }

        public Image ScrollShotDown
        {
            get { return ResourceAdv.scrollShotDown_2x; }
        }

        public Image ScrollShotHover
        {
            get { return ResourceAdv.scrollShotHover_2x; }
        }

        /// <summary>
        /// Reads select_2x, separate from the toolbar selection_*_2x group.
        /// </summary>
        public Image Select
        {
            get { return ResourceAdv.select_2x; }
        }

        public Image SelectDown
        {
            get { return ResourceAdv.selectDown_2x; }
        }

        public Image SelectHover
        {
            get { return ResourceAdv.selectHover_2x; }
        }

        public Image Set
        {
            get { return ResourceAdv.set_2x; }
        }

        public Image SetDown
        {
            get { return ResourceAdv.setDown_2x; }
        }

        public Image SetHover
        {
            get { return ResourceAdv.setHover_2x; }
        }

        public Image Shadow
        {
            get { return ResourceAdv.shadow_2x; }
        }

        public Image ShadowDown
        {
            get { return ResourceAdv.shadowDown_2x; }
        }

        public Image ShadowHover
        {
            get { return ResourceAdv.shadowHover_2x; }
        }

        public Image ShareBlack
        {
            get { return ResourceAdv.shareBlack_2x; }
        }

        public Image ShotcutArrow
        {
            get { return ResourceAdv.shotcutArrow_2x; }
        }

        public Image ShotMenuBlack
        {
            get { return ResourceAdv.shotMenuBlack_2x; }
        }

        public Image ShotMenuDown
        {
            get { return ResourceAdv.shotMenuDown_2x; }
        }

        public Image ShotMenuHover
        {
            get { return ResourceAdv.shotMenuHover_2x; }
        }

        /// <summary>
        /// ShotMode and VideoMode are single images read from shotmode_2x and videomode_2x.
        /// </summary>
        public Image ShotMode
        {
            get { return ResourceAdv.shotmode_2x; }
        }

        public Image ShotStart
        {
            get { return ResourceAdv.shotStart_2x; }
        }

        public Image ShotStartDown
        {
            get { return ResourceAdv.shotStartDown_2x; }
        }

        public Image ShotStartHover
        {
            get { return ResourceAdv.shotStartHover_2x; }
        }

        public Image ShotWindowBlack
        {
            get { return ResourceAdv.shotWindowBlack_2x; }
        }

        public Image ShotWindowDown
        {
            get { return ResourceAdv.shotWindowDown_2x; }
        }

        public Image ShotWindowHover
        {
            get { return ResourceAdv.shotWindowHover_2x; }
        }

        public Image ShowmoreBlack
        {
            get { return ResourceAdv.showmoreBlack_2x; }
        }

        public Image ShowmoreDown
        {
            get { return ResourceAdv.showmoreDown_2x; }
        }

        public Image ShowmoreHover
        {
            get { return ResourceAdv.showmoreHover_2x; }
        }

        public Image RecCloudBlack
        {
            get { return ResourceAdv.RecCloudBlack_2x; }
        }

        public Image RecCloudDown
        {
            get { return ResourceAdv.RecCloudDown_2x; }
        }

        public Image RecCloudHover
        {
            get { return ResourceAdv.RecCloudHover_2x; }
        }

        public Image SizeAll
        {
            get { return ResourceAdv.sizeAll_2x; }
        }

        public Image SizeAllDown
        {
            get { return ResourceAdv.sizeAllDown_2x; }
        }

        public Image SizeAllHover
        {
            get { return ResourceAdv.sizeAllHover_2x; }
        }

        public Image SizeRea
        {
            get { return ResourceAdv.sizeRea_2x; }
        }

        public Image SizeReaDown
        {
            get { return ResourceAdv.sizeReaDown_2x; }
        }

        public Image SizeReaHover
        {
            get { return ResourceAdv.sizeReaHover_2x; }
        }

        public Image Slt
        {
            get { return ResourceAdv.slt_2x; }
        }

        public Image SltDown
        {
            get { return ResourceAdv.sltDown_2x; }
        }

        public Image SltHover
        {
            get { return ResourceAdv.sltHover_2x; }
        }

        public Image Solid
        {
            get { return ResourceAdv.solid_2x; }
        }

        public Image SolidDown
        {
            get { return ResourceAdv.solidDown_2x; }
        }

        public Image SolidHover
        {
            get { return ResourceAdv.solidHover_2x; }
        }

        /// <summary>
        /// Same resource as TaskSchedulerNormal.
        /// </summary>
        public Image TaskScheduler
        {
            get { return ResourceAdv.taskScheduler_2x; }
        }

        /// <summary>
        /// Tips1, Tips2 and Tips3 read tips1_2x, tips2_2x and tips3_2x.
        /// </summary>
        public Image Tips1
        {
            get { return ResourceAdv.tips1_2x; }
        }

        public Image Tips2
        {
            get { return ResourceAdv.tips2_2x; }
        }

        public Image Tips3
        {
            get { return ResourceAdv.tips3_2x; }
        }

        public Image TitleLine
        {
            get { return ResourceAdv.titleLine_2x; }
        }

        public Image TitleVolume
        {
            get { return ResourceAdv.titleVolume_2x; }
        }

        public Image TitltDelete
        {
            get { return ResourceAdv.titltDelete_2x; }
        }

        public Image UploadBlack
        {
            get { return ResourceAdv.uploadBlack_2x; }
        }

        /// <summary>
        /// Same resource as UploadImageNormal.
        /// </summary>
        public Image UploadImage
        {
            get { return ResourceAdv.uploadImage_2x; }
        }

        public Image VideoMode
        {
            get { return ResourceAdv.videomode_2x; }
        }

        public Image VideoStart
        {
            get { return ResourceAdv.videoStart_2x; }
        }

        public Image VideoStartDown
        {
            get { return ResourceAdv.videoStartDown_2x; }
        }

        public Image VideoStartHover
        {
            get { return ResourceAdv.videoStartHover_2x; }
        }

        public Image VimeoBlack
        {
            get { return ResourceAdv.vimeoBlack_2x; }
        }

        public Image VimeoDown
        {
            get { return ResourceAdv.vimeoDown_2x; }
        }

        public Image VimeoHover
        {
            get { return ResourceAdv.vimeoHover_2x; }
        }

        /// <summary>
        /// Reads webScreenShot_2x, while WebScreenShotNormal reads webScreenShot_2x1.
        /// </summary>
        public Image WebScreenShot
        {
            get { return ResourceAdv.webScreenShot_2x; }
        }

        public Image WhiteBoard
        {
            get { return ResourceAdv.whiteBoard_2x; }
        }

        public Image YellowBM
        {
            get { return ResourceAdv.yellowBM_2x; }
        }

        public Image YellowFM
        {
            get { return ResourceAdv.yellowFM_2x; }
        }

        public Image YoukuBlack
        {
            get { return ResourceAdv.youkuBlack_2x; }
        }

        public Image YoukuDown
        {
            get { return ResourceAdv.youkuDown_2x; }
        }

        public Image YoukuHover
        {
            get { return ResourceAdv.youkuHover_2x; }
        }

        public Image YoutubeBlack
        {
            get { return ResourceAdv.youtubeBlack_2x; }
        }

        public Image YoutubeDown
        {
            get { return ResourceAdv.youtubeDown_2x; }
        }

        public Image YoutubeHover
        {
            get { return ResourceAdv.youtubeHover_2x; }
        }

        public Image Zoomin
        {
            get { return ResourceAdv.zoomin_2x; }
        }

        public Image ZoominDown
        {
            get { return ResourceAdv.zoominDown_2x; }
        }

        public Image ZoominHover
        {
            get { return ResourceAdv.zoominHover_2x; }
        }

        public Image Zoomout
        {
            get { return ResourceAdv.zoomout_2x; }
        }

        public Image ZoomoutDown
        {
            get { return ResourceAdv.zoomoutDown_2x; }
        }

        public Image ZoomoutHover
        {
            get { return ResourceAdv.zoomoutHover_2x; }
        }

        /// <summary>
        /// Diamond, Ellipse, RoundTactangle and Triangle are single shape images with no state
        /// variants; Ellipse here reads ellipse_2x, not the toolbar ellipse_*_2x set.
        /// </summary>
        public Image Diamond
        {
            get { return ResourceAdv.diamond_2x; }
        }

        public Image Ellipse
        {
            get { return ResourceAdv.ellipse_2x; }
        }

        public Image RoundTactangle
        {
            get { return ResourceAdv.roundTactangle_2x; }
        }

        public Image Triangle
        {
            get { return ResourceAdv.triangle_2x; }
        }

        public Image StartRecord
        {
            get { return ResourceAdv.startRecord_2x; }
        }

        public Image StartRecordDown
        {
            get { return ResourceAdv.startRecordDown_2x; }
        }

        public Image StartRecordHover
        {
            get { return ResourceAdv.startRecordHover_2x; }
        }

        public Image Stop1
        {
            get { return ResourceAdv.stop1_2x; }
        }

        public Image Stop1Down
        {
            get { return ResourceAdv.stop1Down_2x; }
        }

        public Image Stop1Hover
        {
            get { return ResourceAdv.stop1Hover_2x; }
        }

        /// <summary>
        /// CommonTipImage and ErrorWarning read tip_x2 and error_x2, whose suffix order differs
        /// from the _2x pattern used elsewhere.
        /// </summary>
        public Image CommonTipImage
        {
            get { return ResourceAdv.tip_x2; }
        }

        public Image ErrorWarning
        {
            get { return ResourceAdv.error_x2; }
        }

        /// <summary>
        /// Reads showmore_2x, separate from the ShowmoreBlack group's resources.
        /// </summary>
        public Image ShowMoreBig
        {
            get { return ResourceAdv.showmore_2x; }
        }

        /// <summary>
        /// The hide and show password groups each read their own Normal, Hover and Down resources.
        /// </summary>
        public Image HidePassNormal
        {
            get { return ResourceAdv.hidePass_2x; }
        }

        public Image HidePassHover
        {
            get { return ResourceAdv.hidePass_hover_2x; }
        }

        public Image HidePassDown
        {
            get { return ResourceAdv.hidePass_down_2x; }
        }

        public Image ShowPassNormal
        {
            get { return ResourceAdv.showPass_2x; }
        }

        public Image ShowPassHover
        {
            get { return ResourceAdv.showPass_hover_2x; }
        }

        public Image ShowPassDown
        {
            get { return ResourceAdv.showPass_down_2x; }
        }

        public Image SelectFolderNormal
        {
            get { return ResourceAdv.selectFolder_2x; }
        }

        public Image SelectFolderHover
        {
            get { return ResourceAdv.selectFolderHover_2x; }
        }

        public Image SelectFolderDown
        {
            get { return ResourceAdv.selectFolderDown_2x; }
        }

        public Image OpenFolderNormal
        {
            get { return ResourceAdv.openFolder_2x; }
        }

        public Image OpenFolderHover
        {
            get { return ResourceAdv.openFolderHover_2x; }
        }

        public Image OpenFolderDown
        {
            get { return ResourceAdv.openFolderDown_2x; }
        }

        /// <summary>
        /// Same three resources as the QuickEditToolbarArrow group; here ArrowDown is the pressed
        /// state, not a downward arrow.
        /// </summary>
        public Image ArrowDown
        {
            get { return ResourceAdv.arrow_down_2x; }
        }

        public Image ArrowHover
        {
            get { return ResourceAdv.arrow_hover_2x; }
        }

        public Image ArrowNormal
        {
            get { return ResourceAdv.arrow_normal_2x; }
        }

        public Image BlurDown
        {
            get { return ResourceAdv.blur_down_2x; }
        }

        public Image BlurHover
        {
            get { return ResourceAdv.blur_hover_2x; }
        }

        public Image BlurNormal
        {
            get { return ResourceAdv.blur_normal_2x; }
        }

        public Image BrushDown
        {
            get { return ResourceAdv.brush_down_2x; }
        }

        public Image BrushHover
        {
            get { return ResourceAdv.brush_hover_2x; }
        }

        public Image BrushNormal
        {
            get { return ResourceAdv.brush_normal_2x; }
        }

        public Image EllipseDown
        {
            get { return ResourceAdv.ellipse_down_2x; }
        }

        public Image EllipseHover
        {
            get { return ResourceAdv.ellipse_hover_2x; }
        }

        public Image EllipseNormal
        {
            get { return ResourceAdv.ellipse_normal_2x; }
        }

        public Image EraserDown
        {
            get { return ResourceAdv.eraser_down_2x; }
        }

        public Image EraserHover
        {
            get { return ResourceAdv.eraser_hover_2x; }
        }

        public Image EraserNormal
        {
            get { return ResourceAdv.eraser_normal_2x; }
        }

        public Image FontDown
        {
            get { return ResourceAdv.font_down_2x; }
        }

        public Image FontHover
        {
            get { return ResourceAdv.font_hover_2x; }
        }

        public Image FontNormal
        {
            get { return ResourceAdv.font_normal_2x; }
        }

        public Image LineDown
        {
            get { return ResourceAdv.line_down_2x; }
        }

        public Image LineHover
        {
            get { return ResourceAdv.line_hover_2x; }
        }

        public Image LineNormal
        {
            get { return ResourceAdv.line_normal_2x; }
        }

        /// <summary>
        /// Same three resources as the MenuColorPalette group.
        /// </summary>
        public Image MenuColorBoard
        {
            get { return ResourceAdv.menuColorBoard_2x; }
        }

        public Image MenuColorBoardDown
        {
            get { return ResourceAdv.menuColorBoardDown_2x; }
        }

        public Image MenuColorBoardHover
        {
            get { return ResourceAdv.menuColorBoardHover_2x; }
        }

        public Image MenuColorPick
        {
            get { return ResourceAdv.menuColorPick_2x; }
        }

        public Image MenuColorPickDown
        {
            get { return ResourceAdv.menuColorPickDown_2x; }
        }

        public Image MenuColorPickHover
        {
            get { return ResourceAdv.menuColorPickHover_2x; }
        }

        public Image MosaicDown
        {
            get { return ResourceAdv.mosaic_down_2x; }
        }

        public Image MosaicHover
        {
            get { return ResourceAdv.mosaic_hover_2x; }
        }

        public Image MosaicNormal
        {
            get { return ResourceAdv.mosaic_normal_2x; }
        }

        public Image SaveDown
        {
            get { return ResourceAdv.save_down_2x; }
        }

        public Image SaveHover
        {
            get { return ResourceAdv.save_hover_2x; }
        }

        public Image SaveNormal
        {
            get { return ResourceAdv.save_normal_2x; }
        }

        /// <summary>
        /// Same three resources as the QuickEditToolbarRect group.
        /// </summary>
        public Image SquareDown
        {
            get { return ResourceAdv.square_down_2x; }
        }

        public Image SquareHover
        {
            get { return ResourceAdv.square_hover_2x; }
        }

        public Image SquareNormal
        {
            get { return ResourceAdv.square_normal_2x; }
        }

        public Image UploadDown
        {
            get { return ResourceAdv.upload_down_2x; }
        }

        public Image UploadHover
        {
            get { return ResourceAdv.upload_hover_2x; }
        }

        /// <summary>
        /// Same three resources as the QuickEditToolbarUpload group.
        /// </summary>
        public Image UploadNormal
        {
            get { return ResourceAdv.upload_normal_2x; }
        }

        /// <summary>
        /// ArcLine, BrokenLine and RoundedRectangle each read their own Normal, Hover and Down
        /// resources.
        /// </summary>
        public Image ArcLine
        {
            get { return ResourceAdv.arcLine_2x; }
        }

        public Image ArcLineDown
        {
            get { return ResourceAdv.arcLineDown_2x; }
        }

        public Image ArcLineHover
        {
            get { return ResourceAdv.arcLineHover_2x; }
        }

        public Image BrokenLine
        {
            get { return ResourceAdv.brokenLine_2x; }
        }

        public Image BrokenLineDown
        {
            get { return ResourceAdv.brokenLineDown_2x; }
        }

        public Image BrokenLineHover
        {
            get { return ResourceAdv.brokenLineHover_2x; }
        }

        public Image RoundedRectangle
        {
            get { return ResourceAdv.roundedRectangle_2x; }
        }

        public Image RoundedRectangleDown
        {
            get { return ResourceAdv.roundedRectangleDown_2x; }
        }

        public Image RoundedRectangleHover
        {
            get { return ResourceAdv.roundedRectangleHover_2x; }
        }

        public Image Zoom
        {
            get { return ResourceAdv.zoom_2x; }
        }

        public Image ZoomDown
        {
            get { return ResourceAdv.zoomDown_2x; }
        }

        public Image ZoomHover
        {
            get { return ResourceAdv.zoomHover_2x; }
        }
        #endregion

        #region Newer
        /// <summary>
        /// Reads asset_2x.
        /// </summary>
        public Image ColorCursor => ResourceAdv.asset_2x;
        #endregion

        #region Comm control
        /// <summary>
        /// CboArrowNormal and CboArrowHover return the same resources as ArrowBlack and
        /// ArrowDownListHover, with no Down image.
        /// </summary>
        public Image CboArrowNormal => ResourceAdv.arrowBlack_2x;

        public Image CboArrowHover => ResourceAdv.arrowDownListHover_2x;
        #endregion

        #region
        /// <summary>
        /// Normal, Down and Hover images from the apowerMirror_* resources.
        /// </summary>
        public Image ApowerMirror => ResourceAdv.apowerMirror_2x;

        public Image ApowerMirrorDown => ResourceAdv.apowerMirrorDown_2x;

        public Image ApowerMirrorHover => ResourceAdv.apowerMirrorHover_2x;

        #endregion

        #region 视频编辑

        /// <summary>
        /// Reads the videoEdit_* resources, separate from the image and toolbar edit groups.
        /// </summary>
        public Image VideoEdit => ResourceAdv.videoEdit_2x;

        public Image VideoEditDown => ResourceAdv.videoEditDown_2x;

        public Image VideoEditHover => ResourceAdv.videoEditHover_2x;
        #endregion

        /// <summary>
        /// PicWish, PicWishDown and PicWishHover all return picWish_2x, so every state shows the
        /// same bitmap.
        /// </summary>
        public Image PicWish => ResourceAdv.picWish_2x;

        public Image PicWishDown => ResourceAdv.picWish_2x;

        public Image PicWishHover => ResourceAdv.picWish_2x;

        /// <summary>
        /// The Dotall, Dotleft and Dotright groups each read their own Normal, Down and Hover
        /// resources.
        /// </summary>
        public Image Dotall => ResourceAdv.dotall_2x;

        public Image DotallDown => ResourceAdv.dotallDown_2x;

        public Image DotallHover => ResourceAdv.dotallHover_2x;

        public Image Dotleft => ResourceAdv.dotleft_2x;

        public Image DotleftDown => ResourceAdv.dotleftDown_2x;

        public Image DotleftHover => ResourceAdv.dotleftHover_2x;

        public Image Dotright => ResourceAdv.dotright_2x;

        public Image DotrightDown => ResourceAdv.dotrightDown_2x;

        public Image DotrightHover => ResourceAdv.dotrightHover_2x;

        /// <summary>
        /// Reads solid1_2x, separate from the Solid group's solid_*_2x resources.
        /// </summary>
        public Image Solid1 => ResourceAdv.solid1_2x;

        public Image Screenshot => ResourceAdv.screenshot_2x;

        public Image ScreenshotDown => ResourceAdv.screenshotDown_2x;

        public Image ScreenshotHover => ResourceAdv.screenshotHover_2x;

        /// <summary>
        /// CloudStorage and UploadOK are single images.
        /// </summary>
        public Image CloudStorage => ResourceAdv.cloudStorage_2x;

        public Image UploadOK => ResourceAdv.uploadOK_2x;

        public Image ViewCode => ResourceAdv.viewCode_2x;

        public Image ViewCodeDown => ResourceAdv.viewCode_down_2x;

        public Image ViewCodeHover => ResourceAdv.viewCode_hover_2x;

        /// <summary>
        /// Reads uploadNormal_2x and uploadHover_2x, separate from the toolbar upload_*_2x set.
        /// </summary>
        public Image Upload2Normal => ResourceAdv.uploadNormal_2x;

        public Image Upload2Hover => ResourceAdv.uploadHover_2x;

        /// <summary>
        /// The Manage pair reads the cloudNormal_2x and cloudHover_2x resources.
        /// </summary>
        public Image ManageNormal => ResourceAdv.cloudNormal_2x;

        public Image ManageHover => ResourceAdv.cloudHover_2x;

        /// <summary>
        /// Newcopyhover reads new_copy_hover, which has no _2x suffix; NewSavehover reads
        /// new_Save_hover_2x.
        /// </summary>
        public Image Newcopyhover => ResourceAdv.new_copy_hover;

        public Image NewSavehover => ResourceAdv.new_Save_hover_2x;

        /// <summary>
        /// The circle OK and close images come in Normal and Hover pairs, with no Down image.
        /// </summary>
        public Image CircleOkNormal => ResourceAdv.circleOK_2x;

        public Image CircleOkHover => ResourceAdv.circleOk_hover_2x;

        public Image CircleCloseNormal => ResourceAdv.circleClose_2x;

        public Image CircleCloseHover => ResourceAdv.circleClose_hover_2x;

        /// <summary>
        /// The circle shot pair reads shot_2x and shot_hover_2x.
        /// </summary>
        public Image CircleShotNormal => ResourceAdv.shot_2x;

        public Image CircleShotHover => ResourceAdv.shot_hover_2x;
    }
}
