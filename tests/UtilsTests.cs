using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Zenvitor.Utils;

namespace Zenvitor.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void SecondMutexInTheSameProcessReportsARunningCopy()
        {
            try
            {
                Assert.True(SingleInstance.CreateMutex());
                Assert.False(SingleInstance.CreateMutex());
            }
            finally
            {
                SingleInstance.ReleaseMutex();
            }
        }

        [Fact]
        public void ShareLinksCarryTheEncodedTextAndUrl()
        {
            ShareTo.ShareToInfo[] links = ShareTo.getShare("a b", "http://x.example/?q=1");
            Assert.Equal(10, links.Length);
            Assert.Equal("Facebook", links[0].Name);
            Assert.Equal("http://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fx.example%2F%3Fq%3D1", links[0].URL);
            Assert.Contains("text=a%20b", links[1].URL);
            Assert.All(links, l => Assert.Equal(new System.Drawing.Size(24, 24), l.Image.Size));
        }

        [Theory]
        [InlineData("Deutsch", "Teilen", "Teilen auf Facebook")]
        [InlineData("Japanese", "共有", "Facebook Facebook で共有します")]
        [InlineData("Klingon", "Share", "Share to Facebook")]
        public void ShareMenuIsWordedPerLanguage(string lang, string text, string tip)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem();
            ShareTo.LoadShareTo(menu, "t", "u", lang);
            ShareTo.LoadShareTo(menu, "t", "u", lang);
            Assert.Equal(text, menu.Text);
            Assert.Equal(10, menu.DropDownItems.Count);
            Assert.Equal(tip, menu.DropDownItems[0].ToolTipText);
        }

        [Fact]
        public void RegexGivesTheFirstMatchTrimmedOrEmpty()
        {
            Assert.Equal("ver 1.2", Zenvitor.Utils.Regex.getString("x  ver 1.2 ; VER 3.4", @"\s*ver [0-9.]+"));
            Assert.Equal("", Zenvitor.Utils.Regex.getString("abc", "("));
            Assert.Equal("", Zenvitor.Utils.Regex.getString("abc", "z"));
            Assert.Equal(new object[] { "ab" }, Zenvitor.Utils.Regex.getArrayList("ab AB ab", "ab").Cast<object>().Distinct().ToArray());
            Assert.Empty(Zenvitor.Utils.Regex.getArrayList("abc", "("));
        }

        [Fact]
        public void Base64RoundTripsTrimmedTextAndRejectsBadInput()
        {
            Assert.Equal("Grüße", Base64.Decoder(Base64.Encoder("  Grüße ")));
            Assert.Throws<NullReferenceException>(() => Base64.Encoder(null));
            Assert.Throws<FormatException>(() => Base64.Decoder("not base64!"));
        }

        [Fact]
        public void Md5HashesAndRejectsEmptyInput()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Encrypt.md5("abc"));
            Assert.Throws<ArgumentNullException>(() => Encrypt.md5(""));
            Assert.Throws<ArgumentNullException>(() => Encrypt.md5(null));
            // Enc writes each byte in hex without its leading zero (0x01 gives "1").
            Assert.Equal("90150983cd24fb0d6963f7d28e17f72", Encrypt.Enc("abc"));
        }

        [Fact]
        public void ReportPayloadPartsNeedNoNetwork()
        {
            Report report = new Report("Product", "1.0");
            string os = Encoding.UTF8.GetString(Convert.FromBase64String(report.getOs()));
            Assert.StartsWith(Environment.OSVersion.VersionString, os);
            string uid = Report.getUID();
            Assert.Equal(20, uid.Length);
            Assert.True(uid.All(char.IsDigit));
            Assert.Throws<NullReferenceException>(() => new Report(null, "1.0"));
        }
    }
}
