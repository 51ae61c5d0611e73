/*
 * Saves an edited capture to a temporary JPEG and hands it to the system mail client as an
 * attachment. Each public To method passes a fixed SharePlatform value and the caller's surface to
 * ShareTo. ShareTo goes on only for Email, so every other platform wrapper returns without saving
 * or showing anything. For Email the steps run in order: encode, write to disk, check the result,
 * then open a MAPI compose window with the file attached.
 */
using Zenvitor.CommUtilities.Native;
using Zenvitor.ScreenCaptureImage;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class ShareImage
    {
        public enum SharePlatform { Cloud, Twitter, Facebook, GooglePlus, Pinterest, Email, QQ, SinaWeibo, Douban, QZone, LinkedIn };

        public static void ToEmail(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.Email, surface, callerForm);
        }

        public static void ToCloud(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.Cloud, surface, callerForm);
        }

        public static void ToTwitter(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.Twitter, surface, callerForm);
        }

        public static void ToFacebook(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.Facebook, surface, callerForm);
        }

        public static void ToGooglePlus(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.GooglePlus, surface, callerForm);
        }

        public static void ToPinterest(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.Pinterest, surface, callerForm);
        }

        public static void ToQQ(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.QQ, surface, callerForm);
        }

        public static void ToQZone(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.QZone, surface, callerForm);
        }

        public static void ToSinaWeibo(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.SinaWeibo, surface, callerForm);
        }

        public static void ToDouban(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.Douban, surface, callerForm);
        }

        public static void ToLinkedIn(ISurface surface, Form callerForm = null)
        {
            ShareTo(SharePlatform.LinkedIn, surface, callerForm);
        }

        static void ShareTo(SharePlatform platform, ISurface surface, Form callerForm)
        {
            // Every platform other than Email returns here, before any file is written.
            if (!(platform == SharePlatform.Email))
            {
                return;
            }

            // JPEG at quality 100 keeps the attachment as close to the captured image as the
            // format allows.
            OutputSettings outputFormat = new OutputSettings();
            outputFormat.Format = OutputFormat.jpg;
            outputFormat.JPGQuality = 100;

            bool sStream = false;
            // GetTempFileName gives a unique name in the user's temp folder. Adding ".jpg" gives
            // the mail client an extension it can recognise, and File.OpenWrite creates the file
            // at that new path.
            string urlPath = Path.GetTempFileName() + ".jpg";
            using (Stream imgStream = File.OpenWrite(urlPath))
            {
                // SaveToStream reports success as a bool. The using block releases the file handle
                // before the mail client opens the file.
                sStream = ImageOutput.SaveToStream(surface, imgStream, outputFormat);
                imgStream.Close();
            }

            // If encoding failed, the user sees a localized error and no mail window opens.
            if (!sStream)
            {
                MessageBoxForm.Show(LangEx.Get("CommFaildSaveFile"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (platform == SharePlatform.Email)
            {
                string strsubject = "";
                string strbody = "";
                // Subject and body are left empty so the user fills them in within the compose
                // window, which receives only the attachment path.
                MAPI mail = new MAPI();
                mail.AddAttachment(urlPath);
                mail.SendMailPopup(strsubject, strbody);
                return;
            }
        }
    }

}
