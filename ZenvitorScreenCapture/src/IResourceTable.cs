/*
 * Declares a read-only catalogue of bitmap resources reached by property name. Every member is a
 * get-only property, and all of them return System.Drawing.Image except AppIcon, which returns
 * System.Drawing.Icon. The interface carries no state, methods or events. Where each bitmap comes
 * from, and whether two reads of one property give the same object or two, is settled entirely by
 * the implementing class. Most names come in groups that differ only by a suffix such as Normal,
 * Hover, Down or Black, with one property per suffix rather than a member that takes a state
 * argument.
 */
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// With no access modifier at namespace level, the interface is internal, so only code in this
    /// assembly, or an assembly it names as a friend, can implement or consume it. Every member is
    /// abstract, so adding a property here breaks every implementing class until that class
    /// supplies it, and renaming one breaks implementers and callers at once.
    /// </summary>
    interface IResourceTable
    {
        /// <summary>
        /// The two separator members stand alone, with no Normal, Hover or Down variants, so a
        /// reader has exactly one image for each of the H and V suffixes.
        /// </summary>
        Image QuickEditToolbarSeperatorH { get; }
        Image QuickEditToolbarSeperatorV { get; }

        /// <summary>
        /// From here most toolbar entries are triples sharing one stem. For the Rect stem, a caller
        /// needing three states reads QuickEditToolbarRectNormal, QuickEditToolbarRectHover and
        /// QuickEditToolbarRectDown as three separate getters. Nothing in the interface maps a
        /// state value to one of them, so that choice lives in calling code.
        /// </summary>
        Image QuickEditToolbarRectNormal { get; }
        Image QuickEditToolbarRectHover { get; }
        Image QuickEditToolbarRectDown { get; }

        Image QuickEditToolbarEllipseNormal { get; }
        Image QuickEditToolbarEllipseHover { get; }
        Image QuickEditToolbarEllipseDown { get; }

        Image QuickEditToolbarLineNormal { get; }
        Image QuickEditToolbarLineHover { get; }
        Image QuickEditToolbarLineDown { get; }

        Image QuickEditToolbarArrowNormal { get; }
        Image QuickEditToolbarArrowHover { get; }
        Image QuickEditToolbarArrowDown { get; }

        Image QuickEditToolbarBrushNormal { get; }
        Image QuickEditToolbarBrushHover { get; }
        Image QuickEditToolbarBrushDown { get; }

        Image QuickEditToolbarHighlighterNormal { get; }
        Image QuickEditToolbarHighlighterHover { get; }
        Image QuickEditToolbarHighlighterDown { get; }

        Image QuickEditToolbarTextNormal { get; }
        Image QuickEditToolbarTextHover { get; }
        Image QuickEditToolbarSeriesDown { get; }

        Image QuickEditToolbarSeriesNormal { get; }
        Image QuickEditToolbarSeriesHover { get; }
        Image QuickEditToolbarRedoDown { get; }
        Image QuickEditToolbarRedoNormal { get; }
        Image QuickEditToolbarRedoHover { get; }
        Image QuickEditToolbarTextDown { get; }
 
        /// <summary>
        /// Blur, Pixelate and Eraser follow the same three-suffix layout. Each of these nine
        /// properties is a distinct abstract member that an implementer must back on its own,
        /// though nothing here stops one image from being returned for two of them.
        /// </summary>
        Image QuickEditToolbarBlurNormal { get; }
        Image QuickEditToolbarBlurHover { get; }
        Image QuickEditToolbarBlurDown { get; }

        Image QuickEditToolbarPixelateNormal { get; }
        Image QuickEditToolbarPixelateHover { get; }
        Image QuickEditToolbarPixelateDown { get; }

        Image QuickEditToolbarEraserNormal { get; }
        Image QuickEditToolbarEraserHover { get; }
        Image QuickEditToolbarEraserDown { get; }

        Image QuickEditToolbarUndoNormal { get; }
        Image QuickEditToolbarUndoHover { get; }
        Image QuickEditToolbarUndoDown { get; }

        Image QuickEditToolbarAdvEditNormal { get; }
        Image QuickEditToolbarAdvEditHover { get; }
        Image QuickEditToolbarAdvEditDown { get; }

        /// <summary>
        /// The scrollbar dot uses the QuickEdit prefix without the Toolbar part, so a search for
        /// QuickEditToolbar names misses this triple.
        /// </summary>
        Image QuickEditScrollbarDotNormal { get; }
        Image QuickEditScrollbarDotHover { get; }
        Image QuickEditScrollbarDotDown { get; }


        /// <summary>
        /// Thin, Middle and Thick are three independent triples rather than one member with a size
        /// argument, so a caller that picks one of the three stems has to branch over nine getters
        /// itself.
        /// </summary>
        Image QuickEditToolbarThinNormal { get; }
        Image QuickEditToolbarThinHover { get; }
        Image QuickEditToolbarThinDown { get; }

        Image QuickEditToolbarMiddleNormal { get; }
        Image QuickEditToolbarMiddleHover { get; }
        Image QuickEditToolbarMiddleDown { get; }

        Image QuickEditToolbarThickNormal { get; }
        Image QuickEditToolbarThickHover { get; }
        Image QuickEditToolbarThickDown { get; }

        Image QuickEditToolbarDropNormal { get; }
        Image QuickEditToolbarDropHover { get; }
        Image QuickEditToolbarDropDown { get; }

        Image QuickEditToolbarSelectNormal { get; }
        Image QuickEditToolbarSelectHover { get; }
        Image QuickEditToolbarSelectDown { get; }

        Image QuickEditToolbarCloseNormal { get; }
        Image QuickEditToolbarCloseHover { get; }
        Image QuickEditToolbarCloseDown { get; }

        Image QuickEditToolbarShareNormal { get; }
        Image QuickEditToolbarShareHover { get; }
        Image QuickEditToolbarShareDown { get; }

        Image QuickEditToolbarEmailNormal { get; }
        Image QuickEditToolbarEmailHover { get; }
        Image QuickEditToolbarEmailDown { get; }

        Image QuickEditToolbarUploadNormal { get; }
        Image QuickEditToolbarUploadHover { get; }
        Image QuickEditToolbarUploadDown { get; }

        Image QuickEditToolbarPinNormal { get; }
        Image QuickEditToolbarPinHover { get; }
        Image QuickEditToolbarPinDown { get; }

        Image QuickEditToolbarSaveNormal { get; }
        Image QuickEditToolbarSaveHover { get; }
        Image QuickEditToolbarSaveDown { get; }

        Image QuickEditToolbarCopyNormal { get; }
        Image QuickEditToolbarCopyHover { get; }
        Image QuickEditToolbarCopyDown { get; }

        Image QuickEditToolbarOcrNormal { get; }
        Image QuickEditToolbarOcrHover { get; }
        Image QuickEditToolbarOcrDown { get; }

        Image QuickEditToolbarAiNormal { get; }
        Image QuickEditToolbarAiHover { get; }
        Image QuickEditToolbarAiDown { get; }

        Image QuickEditToolbarCutoutNormal { get; }
        Image QuickEditToolbarCutoutHover { get; }
        Image QuickEditToolbarCutoutDown { get; }

        Image QuickEditToolbarClearlyNormal { get; }
        Image QuickEditToolbarClearlyHover { get; }
        Image QuickEditToolbarClearlyDown { get; }

        Image QuickEditToolbarRemoveWatermarkNormal { get; }
        Image QuickEditToolbarRemoveWatermarkHover { get; }
        Image QuickEditToolbarRemoveWatermarkDown { get; }

        Image QuickEditToolbarFacebookNormal { get; }
        Image QuickEditToolbarFacebookHover { get; }
        Image QuickEditToolbarFacebookDown { get; }

        Image QuickEditToolbarTwitterNormal { get; }
        Image QuickEditToolbarTwitterHover { get; }
        Image QuickEditToolbarTwitterDown { get; }

        Image QuickEditToolbarGooglePlusNormal { get; }
        Image QuickEditToolbarGooglePlusHover { get; }
        Image QuickEditToolbarGooglePlusDown { get; }

        Image QuickEditToolbarPinterestNormal { get; }
        Image QuickEditToolbarPinterestHover { get; }
        Image QuickEditToolbarPinterestDown { get; }

        Image QuickEditToolbarCurveArrowNormal { get; }
        Image QuickEditToolbarCurveArrowHover { get; }
        Image QuickEditToolbarCurveArrowDown { get; }

        /// <summary>
        /// Fullscreen and Unfullscreen are separate stems, six properties in all, so switching
        /// between the two pictures means switching stems, not only suffixes.
        /// </summary>
        Image QuickEditToolbarFullscreenNormal { get; }
        Image QuickEditToolbarFullscreenHover { get; }
        Image QuickEditToolbarFullscreenDown { get; }

        Image QuickEditToolbarUnfullscreenNormal { get; }
        Image QuickEditToolbarUnfullscreenHover { get; }
        Image QuickEditToolbarUnfullscreenDown { get; }

        Image QuickEditToolbarFinishNormal { get; }
        Image QuickEditToolbarFinishHover { get; }
        Image QuickEditToolbarFinishDown { get; }

        Image QuickEditToolbarBoldNormal { get; }
        Image QuickEditToolbarBoldHover { get; }
        Image QuickEditToolbarBoldDown { get; }

        Image QuickEditToolbarItalicNormal { get; }
        Image QuickEditToolbarItalicHover { get; }
        Image QuickEditToolbarItalicDown { get; }


        /// <summary>
        /// ZoomerCrossDown pairs with ZoomerCrossUp rather than with Normal and Hover, so a Down
        /// suffix alone does not mark a member of a Normal, Hover and Down triple. ZoomerBackground
        /// has no variants at all.
        /// </summary>
        Image ZoomerBackground { get; }
        Image ZoomerCrossDown { get; }
        Image ZoomerCrossUp { get; }

        /// <summary>
        /// Cross is a single image and a separate member from ZoomerCrossDown, ZoomerCrossUp and
        /// the CrossLine single declared much further down.
        /// </summary>
        Image Cross { get; }


        /// <summary>
        /// PinWindowClose is a triple while PinRatioBackground below is a single, so the Pin prefix
        /// groups names only, not a fixed set of suffixes.
        /// </summary>
        Image PinWindowCloseNormal { get; }
        Image PinWindowCloseHover { get; }
        Image PinWindowCloseDown { get; }

        Image PinRatioBackground { get; }

        /// <summary>
        /// Six Frame button stems follow: Close, Min, Max, Restore, Message and Account. Each has
        /// Normal, Hover and Down, eighteen getters in all.
        /// </summary>
        Image FrameCloseBtnNormal { get; }
        Image FrameCloseBtnHover { get; }
        Image FrameCloseBtnDown { get; }

        Image FrameMinBtnNormal { get; }
        Image FrameMinBtnHover { get; }
        Image FrameMinBtnDown { get; }

        Image FrameMaxBtnNormal { get; }
        Image FrameMaxBtnHover { get; }
        Image FrameMaxBtnDown { get; }

        Image FrameRestoreBtnNormal { get; }
        Image FrameRestoreBtnHover { get; }
        Image FrameRestoreBtnDown { get; }

        Image FrameMessageBtnNormal { get; }
        Image FrameMessageBtnHover { get; }
        Image FrameMessageBtnDown { get; }

        Image FrameAccountBtnNormal { get; }
        Image FrameAccountBtnHover { get; }
        Image FrameAccountBtnDown { get; }

        /// <summary>
        /// The two alert images are singles with no state suffix, declared after the button triples
        /// of the same Account and Message stems.
        /// </summary>
        Image FrameAccountAlert { get; }
        Image FrameMessageAlert { get; }


        /// <summary>
        /// Close, Undo, Save and Copy in this menu block have only Normal and Hover, with no Down
        /// member. A caller that expects three states for every menu entry would need a new
        /// property added here and in every implementation.
        /// </summary>
        Image MenuCloseNormal { get; }
        Image MenuCloseHover { get; }

        Image MenuUndoNormal { get; }
        Image MenuUndoHover { get; }

        Image MenuSaveNormal { get; }
        Image MenuSaveHover { get; }

        Image MenuCopyNormal { get; }
        Image MenuCopyHover { get; }

        Image PopupHeaderLogo { get; }

        /// <summary>
        /// PopupClose and PopupHelp return to the three-suffix pattern, unlike the two-suffix Menu
        /// pairs just above.
        /// </summary>
        Image PopupCloseNormal { get; }
        Image PopupCloseHover { get; }
        Image PopupCloseDown { get; }

        Image PopupHelpNormal { get; }
        Image PopupHelpHover { get; }
        Image PopupHelpDown { get; }

        /// <summary>
        /// The switch group mixes patterns: two background singles named by Yes and No, plus a
        /// slider stem with Normal and Hover but no Down.
        /// </summary>
        Image SwitchYesBack { get; }
        Image SwitchNoBack { get; }
        Image SwitchSliderNormal { get; }
        Image SwitchSliderHover { get; }

        /// <summary>
        /// These thirteen Share members are singles without Normal, Hover or Down variants. They
        /// are separate from the QuickEditToolbar triples whose stems carry some of the same
        /// service names.
        /// </summary>
        Image ShareBebo { get; }
        Image ShareDigg { get; }
        Image ShareDouban { get; }
        Image ShareFacebook { get; }
        Image ShareGoogle { get; }
        Image ShareLinkedin { get; }
        Image ShareMyspace { get; }
        Image SharePinterest { get; }
        Image ShareQQ { get; }
        Image ShareQzone { get; }
        Image ShareTenecntWeibo { get; }
        Image ShareSinaWeibo { get; }
        Image ShareTwitter { get; }

        Image TopBuyNormal { get; }
        Image TopBuyHover { get; }
        Image TopBuyDown { get; }

        Image TopMoreNormal { get; }
        Image TopMoreHover { get; }
        Image TopMoreDown { get; }

        /// <summary>
        /// AppIcon is the only member typed Icon. Icon does not derive from Image, so it cannot be
        /// passed where an Image is expected. System.Drawing offers Icon.ToBitmap to get a Bitmap,
        /// which is an Image, from it.
        /// </summary>
        Icon AppIcon { get; }

        /// <summary>
        /// From here to ImageEditDown, every stem is a full Normal, Hover and Down triple, declared
        /// in that order.
        /// </summary>
        Image MenuArrowNormal { get; }
        Image MenuArrowHover { get; }
        Image MenuArrowDown { get; }

        Image MenuNewNormal { get; }
        Image MenuNewHover { get; }
        Image MenuNewDown { get; }

        Image MenuOpenNormal { get; }
        Image MenuOpenHover { get; }
        Image MenuOpenDown { get; }

        Image MenuOpenFromClipboardNormal { get; }
        Image MenuOpenFromClipboardHover { get; }
        Image MenuOpenFromClipboardDown { get; }

        Image MenuCrossHairNormal { get; }
        Image MenuCrossHairHover { get; }
        Image MenuCrossHairDown { get; }

        Image MenuColorPickerNormal { get; }
        Image MenuColorPickerHover { get; }
        Image MenuColorPickerDown { get; }

        Image MenuColorPaletteNormal { get; }
        Image MenuColorPaletteHover { get; }
        Image MenuColorPaletteDown { get; }

        Image MenuWhiteBoardNormal { get; }
        Image MenuWhiteBoardHover { get; }
        Image MenuWhiteBoardDown { get; }

        Image MenuScrRecorderProNormal { get; }
        Image MenuScrRecorderProHover { get; }
        Image MenuScrRecorderProDown { get; }

        Image MenuVideoDownloadCaptureNormal { get; }
        Image MenuVideoDownloadCaptureHover { get; }
        Image MenuVideoDownloadCaptureDown { get; }

        Image MenuPhoneManagerNormal { get; }
        Image MenuPhoneManagerHover { get; }
        Image MenuPhoneManagerDown { get; }

        Image MenuOnlineVideoConverterNormal { get; }
        Image MenuOnlineVideoConverterHover { get; }
        Image MenuOnlineVideoConverterDown { get; }

        Image MenuOnlineAudioRecorderNormal { get; }
        Image MenuOnlineAudioRecorderHover { get; }
        Image MenuOnlineAudioRecorderDown { get; }

        Image MenuOptionsNormal { get; }
        Image MenuOptionsHover { get; }
        Image MenuOptionsDown { get; }

        Image MenuUserGuideNormal { get; }
        Image MenuUserGuideHover { get; }
        Image MenuUserGuideDown { get; }

        Image MenuForumNormal { get; }
        Image MenuForumHover { get; }
        Image MenuForumDown { get; }

        Image MenuBuyNormal { get; }
        Image MenuBuyHover { get; }
        Image MenuBuyDown { get; }

        Image MenuUpdateNormal { get; }
        Image MenuUpdateHover { get; }
        Image MenuUpdateDown { get; }

        Image MenuAboutNormal { get; }
        Image MenuAboutHover { get; }
        Image MenuAboutDown { get; }

        /// <summary>
        /// UploadImageNormal and its siblings are distinct from the UploadImage single declared far
        /// below, and from UploadNormal, Upload2Normal and UploadBlack. Names that look alike here
        /// are still separate members, each needing its own implementation.
        /// </summary>
        Image UploadImageNormal { get; }
        Image UploadImageHover { get; }
        Image UploadImageDown { get; }

        Image WebScreenShotNormal { get; }
        Image WebScreenShotHover { get; }
        Image WebScreenShotDown { get; }

        Image TaskSchedulerNormal { get; }
        Image TaskSchedulerHover { get; }
        Image TaskSchedulerDown { get; }

        Image ImageEditNormal { get; }
        Image ImageEditHover { get; }
        Image ImageEditDown { get; }




        /// <summary>
        /// From About onward a different convention applies. The bare stem, with no Normal suffix,
        /// is the first member of a group, and Down and Hover are appended to it, as in About,
        /// AboutDown and AboutHover. These are separate members from MenuAboutNormal,
        /// MenuAboutHover and MenuAboutDown above.
        /// </summary>
        Image About { get; }

        Image AboutDown { get; }

        Image AboutHover { get; }


        Image AddMNormal { get; }

        Image AddMDown { get; }

        Image AddMHover { get; }

        Image AiqiyiBlack { get; }

        Image AiqiyiDown { get; }

        Image AiqiyiHover { get; }

        Image Alert { get; }

        /// <summary>
        /// Some groups put Black on the base member instead of a bare stem. AllScreenBlack sits
        /// beside AllScreenDown and AllScreenHover, so removing Down from AllScreenDown gives
        /// AllScreen, which is not a member. Building a name from a stem plus a suffix therefore
        /// cannot follow one rule for every group.
        /// </summary>
        Image AllScreenBlack { get; }

        Image AllScreenDown { get; }

        Image AllScreenHover { get; }

        /// <summary>
        /// The Dot and Line forms for All, Start and End make six bare-stem triples, eighteen
        /// members between ArrowAllDot and ArrowStartLineHover. ArrowBlack, ArrowDownListHover and
        /// the ArrowRight triple are declared among them.
        /// </summary>
        Image ArrowAllDot { get; }

        Image ArrowAllDotDown { get; }

        Image ArrowAllDotHover { get; }

        Image ArrowAllLine { get; }

        Image ArrowAllLineDown { get; }

        Image ArrowAllLineHover { get; }

        Image ArrowBlack { get; }

        Image ArrowDownListHover { get; }

        Image ArrowEndDot { get; }

        Image ArrowEndDotDown { get; }

        Image ArrowEndDotHover { get; }

        Image ArrowEndLine { get; }

        Image ArrowEndLineDown { get; }

        Image ArrowEndLineHover { get; }

        Image ArrowRight { get; }

        Image ArrowRightDown { get; }

        Image ArrowRightHover { get; }

        Image ArrowStartDot { get; }

        Image ArrowStartDotDown { get; }

        Image ArrowStartDotHover { get; }

        Image ArrowStartLine { get; }

        Image ArrowStartLineDown { get; }

        Image ArrowStartLineHover { get; }

        Image ArrowUP { get; }

        Image ArrowUPDown { get; }

        Image ArrowUPHover { get; }

        /// <summary>
        /// BlueArrow and the BM and FM members for Blue, Red and Yellow are singles with no state
        /// variants.
        /// </summary>
        Image BlueArrow { get; }

        Image BlueBM { get; }

        Image BlueFM { get; }

        Image BSelect { get; }

        Image BSelectDown { get; }

        Image BSelectHover { get; }

        Image Camera2 { get; }

        Image Camera2Down { get; }

        Image Camera2Hover { get; }

        Image CameraPhoto { get; }

        Image Check { get; }

        Image Checked { get; }

        Image Close2Black { get; }

        Image Close2Down { get; }

        Image Close2Hover { get; }

        Image ColorPicker { get; }

        Image CopyBlack { get; }

        Image CrossLine { get; }

        Image DiaB { get; }

        Image DiaBDown { get; }

        Image DiaBHover { get; }

        Image DropboxBlack { get; }

        Image DropboxDown { get; }

        Image DropboxHover { get; }

        Image Effct { get; }

        Image EffctDown { get; }

        Image EffctHover { get; }

        Image ExitBlack { get; }

        Image ExitDown { get; }

        Image ExitHover { get; }

        /// <summary>
        /// Ordering here is alphabetical, which interleaves two groups. Fill, FillDown and
        /// FillHover form one triple and FillB, FillBDown and FillBHover another, so FillB's
        /// members sit between Fill and FillDown.
        /// </summary>
        Image Fill { get; }

        Image FillB { get; }

        Image FillBDown { get; }

        Image FillBHover { get; }

        Image FillDown { get; }

        Image FillHover { get; }

        Image Flat { get; }

        Image FlatDown { get; }

        Image FlatHover { get; }

        Image FreeShotBlack { get; }

        Image FreeShotDown { get; }

        Image FreeShotHover { get; }

        Image FtpBlack { get; }

        Image FtpDown { get; }

        Image FtpHover { get; }

        Image GoogleDriveBlack { get; }

        Image GoogleDriveDown { get; }

        Image GoogleDriveHover { get; }

        Image Help { get; }

        Image HelpDown { get; }

        Image HelpHover { get; }

        Image HightlightB { get; }

        Image HightlightBDown { get; }

        Image HightlightBHover { get; }

        Image HightlightFill { get; }

        Image HightlightFillDown { get; }

        Image HightlightFillHover { get; }

        /// <summary>
        /// ImageEdit is a single and differs both from ImageEditBlack just below and from the
        /// ImageEditNormal triple earlier. CaptureHistory, Ocr and ToRecord are singles placed
        /// outside the surrounding alphabetical run.
        /// </summary>
        Image ImageEdit { get; }
        Image CaptureHistory { get; }

        Image Ocr { get; }

        Image ToRecord { get; }

        Image ImageEditBlack { get; }

        Image LoginIcon { get; }

        Image LoginLogo { get; }

        Image MessageB { get; }

        Image MessageBDown { get; }

        Image MessageBHover { get; }

        Image MirroH { get; }

        Image MirroHDown { get; }

        Image MirroHHover { get; }

        Image MirroV { get; }

        Image MirroVDown { get; }

        Image MirroVHover { get; }

        Image ModeHoverBg { get; }

        Image New { get; }

        Image NewBlack { get; }

        Image NewDown { get; }

        Image NewHover { get; }

        Image Number { get; }

        Image NumberDown { get; }

        Image NumberHover { get; }

        Image OkBalck { get; }

        Image OneButtonBlack { get; }

        Image OneButtonDown { get; }

        Image OneButtonHover { get; }

        Image Palette { get; }

        Image PolygonShotBlack { get; }

        Image PolygonShotDown { get; }

        Image PolygonShotHover { get; }

        Image PrintBlack { get; }

        Image PrintDown { get; }

        Image PrintHover { get; }

        Image Reback { get; }

        Image RebackDown { get; }

        Image RebackHover { get; }

        Image RecordAudio { get; }

        Image RecordAudioDown { get; }

        Image RecordAudioHover { get; }

        Image RecordDelete { get; }

        Image RecordDeleteDown { get; }

        Image RecordDeleteHover { get; }

        Image RecordEdit { get; }

        Image RecordEditDown { get; }

        Image RecordEditHover { get; }

        Image RecordFolder { get; }

        Image RecordFolderDown { get; }

        Image RecordFolderHover { get; }

        Image RecordRecord { get; }

        Image RecordRecordDown { get; }

        Image RecordRecordHover { get; }

        /// <summary>
        /// RecordShare has four members: the bare stem, a Black form, Down and Hover. One group can
        /// therefore carry both base conventions at once.
        /// </summary>
        Image RecordShare { get; }

        Image RecordShareBlack { get; }

        Image RecordShareDown { get; }

        Image RecordShareHover { get; }

        Image RecordView { get; }

        Image RecordViewDown { get; }

        Image RecordViewHover { get; }

        Image RecShotBlack { get; }

        Image RecShotDown { get; }

        Image RecShotHover { get; }

        Image RedBM { get; }

        Image RedFM { get; }

        Image Redo { get; }

        Image RedoDown { get; }

        Image RedoHover { get; }

        Image RepeatBlack { get; }

        Image RepeatDown { get; }

        Image RepeatHover { get; }

        /// <summary>
        /// RightRecordBlack stands alone, while RightShot has four members, a Blue form alongside
        /// Black, Down and Hover.
        /// </summary>
        Image RightRecordBlack { get; }

        Image RightShotBlack { get; }

        Image RightShotBlue { get; }

        Image RightShotDown { get; }

        Image RightShotHover { get; }

        Image RightStop2Black { get; }

        Image RightStop2Down { get; }

        Image RightStop2Hover { get; }

        Image RightStopBlack { get; }

        Image RightStopDown { get; }

        Image RightStopHover { get; }

        Image RotateLeft { get; }

        Image RotateLeftDown { get; }

        Image RotateLeftHover { get; }

        Image RotateRight { get; }

        Image RotateRightDown { get; }

        Image RotateRightHover { get; }

        Image SaveAllBlack { get; }

        Image SaveAllDown { get; }

        Image SaveAllHover { get; }

        Image SaveAsBlack { get; }

        Image SaveAsDown { get; }

        Image SaveAsHover { get; }

        /// <summary>
        /// SaveBlack is a single. SaveNormal, SaveHover and SaveDown are declared near the end, and
        /// the MenuSave and QuickEditToolbarSave members are separate again, so the Save stem
        /// spreads over several independent groups.
        /// </summary>
        Image SaveBlack { get; }

        /// <summary>
        /// SaveClip1, SaveClip2 and SaveClip3 are three numbered triples. The digits are part of
        /// the member names, not an index, so there is no way to reach the third one by passing 3.
        /// </summary>
        Image SaveClip1 { get; }

        Image SaveClip1Down { get; }

        Image SaveClip1Hover { get; }

        Image SaveClip2 { get; }

        Image SaveClip2Down { get; }

        Image SaveClip2Hover { get; }

        Image SaveClip3 { get; }

        Image SaveClip3Down { get; }

        Image SaveClip3Hover { get; }

        Image ScrollShotBlack { get; }

        Image ScrollShotDown { get; }

        Image ScrollShotHover { get; }

        Image Select { get; }

        Image SelectDown { get; }

        Image SelectHover { get; }

        Image Set { get; }

        Image SetDown { get; }

        Image SetHover { get; }

        Image Shadow { get; }

        Image ShadowDown { get; }

        Image ShadowHover { get; }

        Image ShareBlack { get; }

        Image ShotcutArrow { get; }

        Image ShotMenuBlack { get; }

        Image ShotMenuDown { get; }

        Image ShotMenuHover { get; }

        Image ShotMode { get; }

        Image ShotStart { get; }

        Image ShotStartDown { get; }

        Image ShotStartHover { get; }

        Image ShotWindowBlack { get; }

        Image ShotWindowDown { get; }

        Image ShotWindowHover { get; }

        Image ShowmoreBlack { get; }

        Image ShowmoreDown { get; }

        Image ShowmoreHover { get; }

        /// <summary>
        /// RecCloud is placed after Showmore and before SizeAll, outside alphabetical order.
        /// Declaration order in an interface has no effect on the contract, so members can be
        /// regrouped without changing any caller.
        /// </summary>
        Image RecCloudBlack { get; }

        Image RecCloudDown { get; }

        Image RecCloudHover { get; }

        Image SizeAll { get; }

        Image SizeAllDown { get; }

        Image SizeAllHover { get; }

        Image SizeRea { get; }

        Image SizeReaDown { get; }

        Image SizeReaHover { get; }

        Image Slt { get; }

        Image SltDown { get; }

        Image SltHover { get; }

        Image Solid { get; }

        Image SolidDown { get; }

        Image SolidHover { get; }

        Image TaskScheduler { get; }

        /// <summary>
        /// Tips1 to Tips3 are singles, with no Down or Hover forms.
        /// </summary>
        Image Tips1 { get; }

        Image Tips2 { get; }

        Image Tips3 { get; }

        Image TitleLine { get; }

        Image TitleVolume { get; }

        Image TitltDelete { get; }

        Image UploadBlack { get; }

        Image UploadImage { get; }

        Image VideoMode { get; }

        Image VideoStart { get; }

        Image VideoStartDown { get; }

        Image VideoStartHover { get; }

        Image VimeoBlack { get; }

        Image VimeoDown { get; }

        Image VimeoHover { get; }

        Image WebScreenShot { get; }

        Image WhiteBoard { get; }

        Image YellowBM { get; }

        Image YellowFM { get; }

        Image YoukuBlack { get; }

        Image YoukuDown { get; }

        Image YoukuHover { get; }

        Image YoutubeBlack { get; }

        Image YoutubeDown { get; }

        Image YoutubeHover { get; }

        Image Zoomin { get; }

        Image ZoominDown { get; }

        Image ZoominHover { get; }

        Image Zoomout { get; }

        Image ZoomoutDown { get; }

        Image ZoomoutHover { get; }

        /// <summary>
        /// The four shape images Diamond, Ellipse, RoundTactangle and Triangle are singles. Ellipse
        /// is distinct from EllipseNormal and from QuickEditToolbarEllipseNormal.
        /// </summary>
        Image Diamond { get; }

        Image Ellipse { get; }

        Image RoundTactangle { get; }

        Image Triangle { get; }

        Image StartRecord { get; }

        Image StartRecordDown { get; }

        Image StartRecordHover { get; }

        Image Stop1 { get; }

        Image Stop1Down { get; }

        Image Stop1Hover { get; }

        /// <summary>
        /// CommonTipImage, ErrorWarning and ShowMoreBig are singles. ShowMoreBig is a separate
        /// member from the ShowmoreBlack group, whose stem also differs in letter case.
        /// </summary>
        Image CommonTipImage { get; }

        Image ErrorWarning { get; }

        Image ShowMoreBig { get; }


        /// <summary>
        /// The password and folder groups return to the Normal suffix, with each stem declared in
        /// Normal, Hover, Down order.
        /// </summary>
        Image HidePassNormal { get; }

        Image HidePassHover { get; }

        Image HidePassDown { get; }

        Image ShowPassNormal { get; }

        Image ShowPassHover { get; }

        Image ShowPassDown { get; }

        Image SelectFolderNormal { get; }

        Image SelectFolderHover { get; }

        Image SelectFolderDown { get; }

        Image OpenFolderNormal { get; }

        Image OpenFolderHover { get; }

        Image OpenFolderDown { get; }

        /// <summary>
        /// Stems in this block that carry Normal list their members Down, Hover, Normal. ArrowDown,
        /// ArrowHover and ArrowNormal are therefore one group, distinct from the
        /// QuickEditToolbarArrow triple and the ArrowAllDot family.
        /// </summary>
        Image ArrowDown { get; }

        Image ArrowHover { get; }

        Image ArrowNormal { get; }

        Image BlurDown { get; }

        Image BlurHover { get; }

        Image BlurNormal { get; }

        Image BrushDown { get; }

        Image BrushHover { get; }

        Image BrushNormal { get; }

        Image EllipseDown { get; }

        Image EllipseHover { get; }

        Image EllipseNormal { get; }

        Image EraserDown { get; }

        Image EraserHover { get; }

        Image EraserNormal { get; }

        Image FontDown { get; }

        Image FontHover { get; }

        Image FontNormal { get; }

        Image LineDown { get; }

        Image LineHover { get; }

        Image LineNormal { get; }

        /// <summary>
        /// MenuColorBoard and MenuColorPick use the bare-stem convention, unlike MenuColorPalette
        /// and MenuColorPicker earlier, which carry Normal. All twelve are separate members.
        /// </summary>
        Image MenuColorBoard { get; }

        Image MenuColorBoardDown { get; }

        Image MenuColorBoardHover { get; }

        /// <summary>
        /// The accessor is written over several lines here, but it declares exactly what the
        /// one-line form does: a get-only property.
        /// </summary>
        Image MenuColorPick
        {
            // A bare get; inside an interface is an accessor the implementer must supply. Unlike
            // the same text in a class, it creates no backing storage.
            get;
        }

        Image MenuColorPickDown
        {
            get;
        }

        Image MenuColorPickHover
        {
            get;
        }

        Image MosaicDown { get; }

        Image MosaicHover { get; }

        Image MosaicNormal { get; }

        Image SaveDown { get; }

        Image SaveHover { get; }

        Image SaveNormal { get; }

        Image SquareDown { get; }

        Image SquareHover { get; }

        Image SquareNormal { get; }

        Image UploadDown { get; }

        Image UploadHover { get; }

        Image UploadNormal { get; }

        /// <summary>
        /// ArcLine, BrokenLine, RoundedRectangle and Zoom switch back to the bare-stem form with
        /// Down and Hover. RoundedRectangle is a separate member from RoundTactangle, declared
        /// earlier.
        /// </summary>
        Image ArcLine { get; }

        Image ArcLineDown { get; }

        Image ArcLineHover { get; }

        Image BrokenLine { get; }

        Image BrokenLineDown { get; }

        Image BrokenLineHover { get; }

        Image RoundedRectangle { get; }

        Image RoundedRectangleDown { get; }

        Image RoundedRectangleHover { get; }

        Image Zoom { get; }

        Image ZoomDown { get; }

        Image ZoomHover { get; }

        /// <summary>
        /// ColorCursor is a single, and CboArrow has Normal and Hover only, with no Down member.
        /// </summary>
        Image ColorCursor { get; }

        Image CboArrowNormal { get; }

        Image CboArrowHover { get; }

        Image ApowerMirror { get; }

        Image ApowerMirrorDown { get; }

        Image ApowerMirrorHover { get; }

        Image VideoEdit { get; }

        Image VideoEditDown { get; }

        Image VideoEditHover { get; }

        Image PicWish { get; }

        Image PicWishDown { get; }

        Image PicWishHover { get; }

        /// <summary>
        /// Dotall, Dotleft and Dotright are three bare-stem triples. C# member names are
        /// case-sensitive, so implementers must match the lower-case second word of each name
        /// exactly.
        /// </summary>
        Image Dotall { get; }

        Image DotallDown { get; }

        Image DotallHover { get; }

        Image Dotleft { get; }

        Image DotleftDown { get; }

        Image DotleftHover { get; }

        Image Dotright { get; }

        Image DotrightDown { get; }

        Image DotrightHover { get; }


        /// <summary>
        /// Solid1 is a single, distinct from the Solid triple above. From here declarations run
        /// without blank lines, which changes nothing about the contract.
        /// </summary>
        Image Solid1 { get; }
        Image Screenshot { get; }
        Image ScreenshotDown { get; }
        Image ScreenshotHover { get; }
        Image CloudStorage { get; }
        Image UploadOK { get; }
        /// <summary>
        /// ViewCode, like Screenshot above it, is a bare-stem triple, but its Hover member is
        /// declared before Down.
        /// </summary>
        Image ViewCode { get; }
        Image ViewCodeHover { get; }
        Image ViewCodeDown { get; }
        /// <summary>
        /// Upload2 has only Normal and Hover, and is separate from UploadNormal, UploadImageNormal
        /// and the QuickEditToolbarUpload triple.
        /// </summary>
        Image Upload2Normal { get; }

        Image Upload2Hover { get; }

        Image ManageNormal { get; }

        Image ManageHover { get; }

        /// <summary>
        /// Newcopyhover and NewSavehover are single members whose names end in lower-case hover. An
        /// implementing property must use this exact casing, and neither has a matching Normal or
        /// Down member here.
        /// </summary>
        Image Newcopyhover { get; }

        Image NewSavehover { get; }

        /// <summary>
        /// The three Circle stems, Ok, Close and Shot, have Normal and Hover only, closing the
        /// interface with six two-state members.
        /// </summary>
        Image CircleOkNormal { get; }

        Image CircleOkHover { get; }

        Image CircleCloseNormal { get; }

        Image CircleCloseHover { get; }

        Image CircleShotNormal { get; }

        Image CircleShotHover { get; }

    }
}
