/*
 * Runs one screen capture at a time from the user's settings. The static entry point picks the
 * capture parameters and checks the trial days, then hands off to a private singleton that hides
 * the app's windows, waits out an optional countdown, captures, and sends the image to each chosen
 * output. The static IsCapturing flag is shared by both layers; it is set before, and cleared on
 * every path out of, MakeCapture and RepeatCapture, so a request made during a capture returns at
 * once. The singleton keeps the last capture object so that a later RepeateLast request can replay
 * it with the parameters stored on the advanced capture form.
 */
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.ScreenCapture.Forms;
using log4net;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Processors
{
    /// <summary>
    /// 根据用户设置处理截图的过程，并输出到相应的目的地。
    /// </summary>
    public class CaptureProcessor
    {
        /// <summary>
        /// 是否正在截图
        /// </summary>
        public static bool IsCapturing { get; set; }

        /// <summary>
        /// 是否可以重复上次截图
        /// </summary>
        public static bool CanRepeatLast
        {
            get
            {
                // Becomes true once any MakeCapture call has created a capture object, even if
                // that capture then failed. The object is assigned before DoCapture runs.
                return AdvCaptureProcessor.Instance.CanRepeatLast;
            }
        }

        /// <summary>
        /// The static constructor sets this to an empty string, so it is not null before it is
        /// first assigned.
        /// </summary>
        public static string CurrentCaptureHotkeyStr { get; set; }

        static CaptureProcessor()
        {
            CurrentCaptureHotkeyStr = "";
        }

        /// <summary>
        /// 根据用户设置的输入参数截取屏幕并输出到相应的地方
        /// </summary>
        public static void ScreenCapture()
        {
            // Passes a null caller and leaves the parameters null, so the settings on the advanced
            // capture form are used.
            ScreenCapture(null);
        }

        /// <summary>
        /// 根据用户设置的输入参数截取屏幕并输出到相应的地方
        /// </summary>
        public static void ScreenCapture(Form caller, CaptureParams captureParams = null)
        {
            // 如果正在截图就退出
            if (IsCapturing)
                return;

            // 试用期限制
            if (RegisterMgr.GetTrialDaysLeft() <= RegisterMgr.MaxTrialDays)
            {
                // Without a usable calling form the reminder is centered on the screen.
                TrialReminderForm.WarnTrial(caller);

                // 试用结束，不能截图
                if (RegisterMgr.GetTrialDaysLeft() <= 0)
                {
                    // Returns before IsCapturing is touched, so there is no flag to reset on this
                    // path.
                    return;
                }
            }

            // 判断用户是否自定义截图参数
            if (null == captureParams)
            {
                // With no explicit parameters, a fresh set is built from the advanced capture
                // form's current settings.
                captureParams = AdvancedCaptureForm.Instance.CreateCaptureParams();
            }

            // 重复截图
            if (CaptureMode.RepeateLast == captureParams.Mode)
            {
                // 如果可以重复截图
                if (CanRepeatLast)
                {
                    // Replays with the stored LastCaptureParams, not the set just built. If
                    // nothing has been captured yet, the request is dropped without any message.
                    AdvCaptureProcessor.Instance.RepeatCapture(caller, AdvancedCaptureForm.Instance.LastCaptureParams);
                }
            }
            else
            {
                // 截图成功则保存截图参数
                if (AdvCaptureProcessor.Instance.MakeCapture(caller, captureParams))
                {
                    // MakeCapture also returns true when the user cancels the countdown or the
                    // capture itself, so those parameters are stored too. They may also include
                    // output types that the capture added during the run.
                    AdvancedCaptureForm.Instance.LastCaptureParams = captureParams;
                }
            }
        }

        /// <summary>
        /// Lazily created singleton. Its capture and args fields live across calls, which is what
        /// lets RepeatCapture and CanRepeatLast work.
        /// </summary>
        private class AdvCaptureProcessor
        {
            private ILog log = LogManager.GetLogger(typeof(AdvCaptureProcessor));

            // 截图文件名类型
            private FileNameRule fileNameRule;
            /// <summary>
            /// The most recent capture object. MakeCapture replaces it, and RepeatCapture reuses
            /// it.
            /// </summary>
            private ICapture capture;
            /// <summary>
            /// Arguments of the last non-menu capture. Menu captures build their own local
            /// arguments and leave this field unchanged.
            /// </summary>
            private CaptureArguments args;

            // 单件对象
            private static AdvCaptureProcessor instance = null;
            // 同步对象
            private static object mutexObj = new object();

            // 单件构造函数
            private AdvCaptureProcessor() { }

            public static AdvCaptureProcessor Instance
            {
                get
                {
                    // The lock ensures only one instance is created, even when the first accesses
                    // run concurrently.
                    lock (mutexObj)
                    {
                        // 空引用时才创建
                        if (instance == null)
                        {
                            instance = new AdvCaptureProcessor();
                        }

                        return instance;
                    }
                }
            }

            /// <summary>
            /// 是否能够重复截图
            /// </summary>
            public bool CanRepeatLast
            {
                get
                {
                    return (null == capture) ? false : true;
                }
            }

            #region 公开接口

            /// <summary>
            /// 根据截图参数进行截图并输出
            /// </summary>
            /// <param name="callerForm">截图的来源窗口</param>
            /// <param name="captureParams">截图参数</param>
            /// <returns></returns>
            public bool MakeCapture(Form callerForm, CaptureParams captureParams)
            {
                // The guard returns without touching the flag, so the capture already running
                // keeps its flag set.
                if (CaptureProcessor.IsCapturing)
                {
                    return false;
                }

                CaptureProcessor.IsCapturing = true;
                bool delayedInPrepare = false;
                try
                {
                    // False here means the user closed the countdown early. PrepareCapture has
                    // already restored the windows, and the cancel is reported as success rather
                    // than as an error.
                    if (!PrepareCapture(callerForm, ref delayedInPrepare))
                    {
                        CaptureProcessor.IsCapturing = false;
                        return true;
                    }
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to prepare capture for {0}, {1}.", captureParams.Mode.ToString(), e.Message);
                    CaptureProcessor.IsCapturing = false;
                    return false;
                }

                // 截图
                Drawing.CaptureSurface cs = null;
                try
                {
                    // Because capture is assigned before DoCapture runs, a capture that later
                    // throws still counts as repeatable.
                    capture = CaptureFactory.CreateCapture(captureParams.Mode);
                    if (null == capture)
                    {
                        log.Error("Failed to create capture object for " + captureParams.Mode.ToString());
                        CaptureProcessor.IsCapturing = false;
                        return false;
                    }
                    capture.Caller = callerForm;
                    // 示实截图
                    switch (captureParams.Mode)
                    {
                        case CaptureMode.Menu:
                            // The menu capture adds its own delay only when no countdown ran. For
                            // example, with a 3-second delay enabled, delayedInPrepare is true, so
                            // NeeDelay is false.
                            cs = CaptureMenu(!delayedInPrepare, capture);
                            break;
                        default:
                            {
                                // 默认截图参数
                                args = new CaptureArguments()
                                {
                                    IncludeCursor = AppConfig.CaptureIncludeCursor,
                                    EnableEdit = captureParams.OutputTypes.Contains(CaptureOutputType.QuickEdit),
                                    Shape = captureParams.SpecialShape
                                };
                                // Choosing QuickEdit as an output type turns on editing inside the
                                // capture step.
                                cs = capture.DoCapture(args);
                                break;
                            }
                    }

                    // The capture can ask for the editor or a screen pin after the user acts. The
                    // type is added to the caller's own list, and the Contains check keeps
                    // OutputCapture from exporting it twice.
                    if (capture.ResultToEditor
                        && !captureParams.OutputTypes.Contains(CaptureOutputType.ImageEditor))
                    {
                        captureParams.OutputTypes.Add(CaptureOutputType.ImageEditor);
                    }
                    if (capture.ResultPinToScreen
                        && !captureParams.OutputTypes.Contains(CaptureOutputType.PinScreen))
                    {
                        captureParams.OutputTypes.Add(CaptureOutputType.PinScreen);
                    }
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to capture, Mode {0}, {1}.", captureParams.Mode, e.Message);
                    CaptureProcessor.IsCapturing = false;
                    // cs is still null if DoCapture threw, and DisposeCapture accepts null.
                    DisposeCapture(cs);
                    return false;
                }

                // 输出
                bool outputSuccessed = false;
                try
                {
                    // Any exception from output is logged and turns the result into false. The
                    // finally block still clears the flag and releases the surface.
                    outputSuccessed = PostCapture(callerForm, cs, captureParams);
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to output capture, Mode {0}, {1}.", captureParams.Mode, e.Message);
                }
                finally
                {
                    CaptureProcessor.IsCapturing = false;
                    DisposeCapture(cs);
                }

                return outputSuccessed;
            }

            /// <summary>
            /// 进行上次截图
            /// </summary>
            /// <returns></returns>
            public bool RepeatCapture(Form callerForm, CaptureParams captureParams)
            {
                if (CaptureProcessor.IsCapturing)
                {
                    return false;
                }
                else if (null == capture)
                {
                    // This path returns before the flag is set, so there is nothing to reset.
                    log.Error("Not captured, nothing to repeate.");
                    return false;
                }

                CaptureProcessor.IsCapturing = true;
                bool delayedInPrepare = false;
                try
                {
                    if (!PrepareCapture(callerForm, ref delayedInPrepare))
                    {
                        CaptureProcessor.IsCapturing = false;
                        return true;
                    }
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to prepare capture for {0}, {1}.", captureParams.Mode.ToString(), e.Message);
                    CaptureProcessor.IsCapturing = false;
                    return false;
                }

                // 截图
                Drawing.CaptureSurface cs = null;
                try
                {
                    // The capture object comes from the last MakeCapture call and repeats with the
                    // area and the arguments its DoCapture kept. The mode is not looked up again.
                    cs = capture.RepeateCapture();

                    // Here the added types go into the stored LastCaptureParams, so they remain
                    // there for later repeats.
                    if (capture.ResultToEditor
                        && !captureParams.OutputTypes.Contains(CaptureOutputType.ImageEditor))
                    {
                        captureParams.OutputTypes.Add(CaptureOutputType.ImageEditor);
                    }
                    if (capture.ResultPinToScreen
                        && !captureParams.OutputTypes.Contains(CaptureOutputType.PinScreen))
                    {
                        captureParams.OutputTypes.Add(CaptureOutputType.PinScreen);
                    }
                }
                catch (Exception e)
                {
                    // The flag is cleared here because this path leaves before the finally block
                    // that normally resets it.
                    log.Error("Failed to repeate last capture, " + e.Message);
                    CaptureProcessor.IsCapturing = false;
                    DisposeCapture(cs);
                    return false;
                }

                // 输出
                bool outputSuccessed = false;
                try
                {
                    // Output runs with the stored parameters, so the destinations are the ones
                    // chosen for the original capture.
                    outputSuccessed = PostCapture(callerForm, cs, captureParams);
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to output capture, Mode {0}, {1}.", captureParams.Mode, e.Message);
                }
                finally
                {
                    CaptureProcessor.IsCapturing = false;
                    DisposeCapture(cs);
                }

                return outputSuccessed;
            }

            #endregion

            #region Capture and Output

            /// <summary>
            /// 截图前的准备工作和截图动作
            /// </summary>
            private bool PrepareCapture(Form callerForm, ref bool delayedInPrepare)
            {
                // 隐藏主窗口
                if (AppConfig.CaptureHideWhilecapturing)
                {
                    // The app's own windows are hidden so they do not appear in the image.
                    // PostCapture, or the cancel branch below, shows them again.
                    FormShowProcessor.HideAllSelfWindows();
                }

                // 延迟截图
                if (AppConfig.CaptureEnableDelay)
                {
                    // The configured delay is in seconds and the countdown form takes
                    // milliseconds, so 5 becomes 5000.
                    using (var delayDlg = new CutDownForm(AppConfig.CaptureDelayTime * 1000))
                    {
                        delayDlg.Show(callerForm);
                        delayDlg.Show();

                        // Blocks here while polling every 50 ms and pumping messages with
                        // DoEvents, so the countdown form keeps updating and can close itself
                        // while this method waits.
                        while (delayDlg.Visible)
                        {
                            System.Threading.Thread.Sleep(50);
                            Application.DoEvents();
                        }

                        // FormAutoClosed false means the form closed before the countdown
                        // finished. That is treated as a cancel: windows are restored, the caller
                        // is brought to the front, and false is returned.
                        if (!delayDlg.FormAutoClosed)
                        {
                            FormShowProcessor.ResotreAllSelfWindows();
                            if (callerForm != null)
                            {
                                callerForm.BringToFront();
                            }
                            return false;
                        }
                    }
                    // Set only after a full countdown, so the menu capture does not add a second
                    // delay.
                    delayedInPrepare = true;
                }

                return true;
            }

            /// <summary>
            /// 截图后的输出工作
            /// </summary>
            private bool PostCapture(Form callerForm, Drawing.CaptureSurface capSurf, CaptureParams captureParams)
            {
                // 用户取消截图
                if (null == capSurf)
                {
                    // A null surface means the capture produced no image, which is treated as a
                    // user cancel and still reported as true.
                    FormShowProcessor.ResotreAllSelfWindows();
                    if (callerForm != null)
                    {
                        callerForm.BringToFront();
                    }
                    return true;
                }

                // 输出处理
                try
                {
                    // Output errors are logged and not rethrown, so the windows are still restored
                    // and the editor still opens. The method returns true even when an output
                    // failed.
                    OutputCapture(capSurf, captureParams);
                }
                catch (Exception e)
                {
                    log.Error("Exception while output capture" + e.Message);
                }
                capSurf.Dispose();

                FormShowProcessor.ResotreAllSelfWindows();
                if (callerForm != null)
                {
                    callerForm.BringToFront();
                }

                if (captureParams.OutputTypes.Contains(CaptureOutputType.ImageEditor))
                {
                    // OutputToImageEditor only adds the surface, and the editor window is shown
                    // here after the windows are restored.
                    ImageEditorForm.ShowForm();
                }

                return true;
            }

            /// <summary>
            /// 根据截图参数输出图片
            /// </summary>
            private void OutputCapture(Drawing.CaptureSurface captureSurf, CaptureParams captureParams)
            {
                // Outputs run in list order. Types with no case here, such as QuickEdit, do
                // nothing in this loop.
                foreach (var ot in captureParams.OutputTypes)
                {
                    switch (ot)
                    {
                        case CaptureOutputType.Clipboard:
                            OutputToClipboard(captureSurf);
                            break;
                        case CaptureOutputType.File:
                            OutputToFile(captureSurf);
                            break;
                        case CaptureOutputType.ImageEditor:
                            OutputToImageEditor(captureSurf);
                            break;
                        case CaptureOutputType.PinScreen:
                            new ScreenPasteDestionation { ImageRect = captureSurf.ResultRectInScreen }.Export(captureSurf);
                            break;
                    }
                }

                // 启用自动保存
                if (AppConfig.OutputAutoSave)
                {
                    // 用户本来已保存过，就不自动保存了
                    if (!captureParams.OutputTypes.Contains(CaptureOutputType.File)
                        && !captureParams.OutputTypes.Contains(CaptureOutputType.QuickEdit))
                    {
                        // Auto-save is skipped when File or QuickEdit is among the outputs, so the
                        // same capture is not written twice.
                        OutputToAutoFile(captureSurf);
                    }
                }

                // 保留截图历史
                if (AppConfig.CaptureKeepHistory)
                {
                    // History is saved for every capture that gets this far, whatever the earlier
                    // outputs did.
                    HistoryProcessor.Save(captureSurf);
                }
            }

            /// <summary>
            /// 菜单截图，增加特殊处理， 因为有菜单截图需要延迟
            /// </summary>
            private Drawing.CaptureSurface CaptureMenu(bool needDelay, ICapture capture)
            {
                // If the factory returned something other than a MenuCapture, null comes back, and
                // PostCapture treats that like a cancel.
                MenuCapture menucap = capture as MenuCapture;
                if (null == menucap)
                {
                    return null;
                }

                menucap.NeeDelay = needDelay;
                CaptureArguments capArgs = new CaptureArguments()
                {
                    IncludeCursor = AppConfig.CaptureIncludeCursor
                };

                // Menu captures get only the cursor setting; editing and shape are not passed on.
                return capture.DoCapture(capArgs);
            }

            /// <summary>
            /// 输出到图片编辑器
            /// </summary>
            private bool OutputToImageEditor(ScreenCaptureImage.ISurface surf)
            {
                Image img = surf.GetImageForExport();
                if (null == img)
                {
                    log.Error("Failed to get image for output on capture surface.");
                    return false;
                }

                // The image gets a name from the Simple rule but is not written to disk here.
                ImageEditorForm.AddSurface(new Drawing.EditSurface(img)
                {
                    ImageFullName = FileNameProcessor.GenerateFileName(FileNameRule.Simple)
                });

                return true;
            }

            /// <summary>
            /// 输出到剪贴板
            /// </summary>
            private bool OutputToClipboard(ScreenCaptureImage.ISurface surf)
            {
                try
                {
                    using (var clipboard = new ClipboardDestionation())
                    {
                        if (clipboard.Export(surf))
                        {
                            log.Debug("Image file has been exported to clipboard.");

                            // 提示保存成功
                            if (AppConfig.OutputNotifyCaptureSaved)
                            {
                                // Shows a 1000 ms balloon tip with an empty title when
                                // notifications are turned on.
                                AdvancedCaptureForm.Instance.ShowNotifyIconTip(1000, "", Lang.commScreenshotCopiedTips, ToolTipIcon.Info);
                            }
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    log.Error("Failed to copy to clipboard, \n" + e.Message);
                }

                return false;
            }

            /// <summary>
            /// 输出到文件
            /// </summary>
            private bool OutputToFile(ScreenCaptureImage.ISurface surf)
            {
                try
                {
                    // The name comes from the fileNameRule field. The image is written to the
                    // auto-save folder in the auto-save format.
                    var fileName = FileNameProcessor.GenerateFileName(fileNameRule);

                    using (var imageFile = new FileDestination(AppConfig.OutputAutoSaveDir, fileName, AppConfig.OutputAutoSaveFormat))
                    {
                        if (imageFile.Export(surf))
                        {
                            log.Debug("Image file has been autoly saved to " + imageFile.FullPath);

                            // 提示保存成功
                            if (AppConfig.OutputNotifyCaptureSaved)
                            {
                                // The [#FilePath#] placeholder in the localized text is replaced
                                // by the saved file's full path.
                                AdvancedCaptureForm.Instance.ShowNotifyIconTip(1000, "",
                                    Lang.commScreenshotSavedTips.Replace("[#FilePath#]", imageFile.FullPath), ToolTipIcon.Info);
                            }

                            return true;
                        }
                        else
                        {
                            log.Error("Failed to save image file to " + imageFile.FullPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    log.Error("Failed to save image to file, \n" + e.Message);
                }

                return false;
            }

            /// <summary>
            /// 输出到自动保存文件
            /// </summary>
            private bool OutputToAutoFile(ScreenCaptureImage.ISurface surf)
            {
                // A null or empty folder setting skips the save after logging an error.
                if (string.IsNullOrEmpty(AppConfig.OutputAutoSaveDir))
                {
                    log.Error("Auto save dir not set.");
                    return false;
                }

                try
                {
                    // Uses the same name rule, folder and format as OutputToFile, but shows no
                    // tip.
                    var fileName = FileNameProcessor.GenerateFileName(fileNameRule);

                    using (var imageFile = new FileDestination(AppConfig.OutputAutoSaveDir, fileName, AppConfig.OutputAutoSaveFormat))
                    {
                        if (imageFile.Export(surf))
                        {
                            log.Debug("Image file has been autoly saved to " + imageFile.FullPath);
                            return true;
                        }
                        else
                        {
                            log.Error("Failed to autoly save image file to " + imageFile.FullPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    var errorMsg = "Failed to autoly save image to file, \n" + e.Message;
                    this.log.Error(errorMsg);
                    return false;
                }

                return false;
            }

            /// <summary>
            /// 释放截图对象
            /// </summary>
            /// <param name="surf"></param>
            private void DisposeCapture(Drawing.CaptureSurface surf)
            {
                // The null check is needed because a failure can happen before any surface exists.
                if (null != surf)
                {
                    surf.Dispose();
                }
            }
        }
        #endregion
    }
}
