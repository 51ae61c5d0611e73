/*
 * Shares a captured surface by email through ShareImage.ToEmail with no caller form, and always
 * reports success; Dispose releases nothing.
 */
using System;

using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 按Email分享截图
    /// </summary>
    public class EmailDestionation : IDestionation
    {
        #region IDestionation Members

        public bool Export(ISurface surface)
        {
            ShareImage.ToEmail(surface, null);
            return true;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
