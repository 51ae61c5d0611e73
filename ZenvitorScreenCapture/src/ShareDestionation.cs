/*
 * Sends a captured surface to one sharing target, chosen by the ShareDst property, by calling the
 * matching ShareImage method. Callers pick the target through a constructor or the property. Only
 * the Cloud branch passes CallerForm; every other branch passes null. Export returns false for
 * None or any value without a case, and true once a ShareImage call returns. Dispose releases
 * nothing.
 */
using System;
using System.Windows.Forms;

using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 分享截图
    /// </summary>
    public class ShareDestionation : IDestionation, IDisposable
    {
        public ShareDest ShareDst { get; set; }
        /// <summary>
        /// Owner form handed to ShareImage.ToCloud; every other destination ignores it, so it only
        /// needs setting before a Cloud export.
        /// </summary>
        public Form CallerForm { get; set; }

        /// <summary>
        /// None is the first member and so has value 0, which is also the default for an
        /// uninitialised ShareDest field.
        /// </summary>
        public enum ShareDest
        {
            None,
            Cloud,
            Facebook,
            Twitter,
            GooglePlus,
            Pinterest,
            Email,
            QQ,
            SinaWeibo,
            Douban,
            QZone,
            LinkedIn
        };

        public ShareDestionation()
            : base()
        {
            // With None, Export shares nothing and returns false until ShareDst is changed.
            ShareDst = ShareDest.None;
        }

        public ShareDestionation(ShareDest dst)
            : base()
        {
            ShareDst = dst;
        }

        #region IDestionation Members

        public bool Export(ISurface surface)
        {
            bool retb = true;
            switch (ShareDst)
            {
                case ShareDest.Cloud:
                    ShareImage.ToCloud(surface, CallerForm);
                    break;
                case ShareDest.Facebook:
                    ShareImage.ToFacebook(surface, null);
                    break;
                case ShareDest.Twitter:
                    ShareImage.ToTwitter(surface, null);
                    break;
                case ShareDest.GooglePlus:
                    ShareImage.ToGooglePlus(surface, null);
                    break;
                case ShareDest.Pinterest:
                    ShareImage.ToPinterest(surface, null);
                    break;
                case ShareDest.Email:
                    ShareImage.ToEmail(surface, null);
                    break;
                case ShareDest.QQ:
                    ShareImage.ToQQ(surface, null);
                    break;
                case ShareDest.QZone:
                    ShareImage.ToQZone(surface, null);
                    break;
                case ShareDest.SinaWeibo:
                    ShareImage.ToSinaWeibo(surface, null);
                    break;
                case ShareDest.Douban:
                    ShareImage.ToDouban(surface, null);
                    break;
                case ShareDest.LinkedIn:
                    ShareImage.ToLinkedIn(surface, null);
                    break;
                // Reached for None and for any integer cast to ShareDest outside the listed
                // members; no ShareImage method is called then.
                default:
                    retb = false;
                    break;
            }
            return retb;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }

}
