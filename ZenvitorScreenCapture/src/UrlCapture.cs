/*
 * Captures a web page as an image. NewCapture asks for an address, keeps it in url, and Render
 * draws the page at the primary screen's size through RenderPage. RenderPage runs a headless
 * Chromium process that writes a PNG into the temp folder, copies that file into a Bitmap, then
 * deletes the file and the profile folder. Any failed render gives a null surface.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 网页截图
    /// Asks for an address and renders the page with headless Chromium at the size of the primary
    /// screen; a repeat renders the same address again.
    /// </summary>
    class UrlCapture : AbstractCapture
    {
        /// <summary>
        /// Null until an address is first accepted, which makes RepeateCapture prompt instead of
        /// rendering.
        /// </summary>
        private string url;

        public override CaptureSurface RepeateCapture()
        {
            return url == null ? NewCapture() : Render();
        }

        protected override CaptureSurface NewCapture()
        {
            // The last address pre-fills the box; on first use it starts with the scheme prefix.
            string input = Interaction.InputBox(LangEx.Get("UrlCaptureAddress"), LangEx.Get("ScreenshotModeUrl"), url ?? "http://");
            // A blank answer or a cancelled box returns no capture and leaves url unchanged.
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            url = input.Trim();
            return Render();
        }

        private CaptureSurface Render()
        {
            Bitmap page = RenderPage(url, Screen.PrimaryScreen.Bounds.Size);
            return page == null ? null : new CaptureSurface(page);
        }

        /// <summary>
        /// Returns null when the browser cannot be run or writes no image.
        /// </summary>
        internal static Bitmap RenderPage(string url, Size size)
        {
            // A fresh name per call keeps separate renders from sharing one file.
            string shot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // A profile of its own, so a browser already running does not take the page over.
            string profile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                var info = new ProcessStartInfo("chromium",
                    string.Format("--headless --no-sandbox --disable-gpu --no-first-run --disable-background-networking --disable-component-update --disable-sync --user-data-dir=\"{4}\" --hide-scrollbars --window-size={0},{1} --screenshot=\"{2}\" \"{3}\"",
                        size.Width, size.Height, shot, url, profile))
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                using (Process browser = Process.Start(info))
                {
                    // Both redirected streams are drained without waiting, so the browser cannot
                    // block on a full pipe.
                    browser.StandardError.ReadToEndAsync();
                    browser.StandardOutput.ReadToEndAsync();
                    // Waits up to 60000 ms; a browser still running is killed, and the file check
                    // below decides the result.
                    if (!browser.WaitForExit(60000))
                    {
                        browser.Kill();
                    }
                }

                if (!File.Exists(shot))
                {
                    return null;
                }
                using (var image = Image.FromFile(shot))
                {
                    // Copying lets the using block release the file lock, so the finally block can
                    // delete the file.
                    return new Bitmap(image);
                }
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(typeof(UrlCapture)).Error("Failed to render " + url + ", " + e.Message);
                return null;
            }
            finally
            {
                if (File.Exists(shot))
                {
                    File.Delete(shot);
                }
                if (Directory.Exists(profile))
                {
                    Directory.Delete(profile, true);
                }
            }
        }
    }
}
