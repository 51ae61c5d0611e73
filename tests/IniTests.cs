using System.Drawing;
using System.IO;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    public class IniTests
    {
        [Fact]
        public void IniReadsBackWhatItWroteAndFallsBackToDefaults()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            Ini ini = new Ini(path);
            Assert.Equal("none", ini.Get("Main", "Name", "none"));
            ini.Write("Main", "Name", "Grüße = ok");
            ini.Write("Main", "Count", 42);
            ini.Write("Other", "On", true);
            ini.Write("Main", "Color", Color.Red);
            ini.Write("Main", "Count", 7);
            Assert.Equal("Grüße = ok", new Ini(path).Get("main", "name", "x"));
            Assert.Equal(7, ini.Get("Main", "Count", 0));
            Assert.True(ini.Get("Other", "On", false));
            Assert.Equal(Color.Red.ToArgb(), ini.Get("Main", "Color", Color.Blue).ToArgb());
            Assert.Equal(5, ini.Get("Other", "Count", 5));
            Assert.Single(File.ReadAllLines(path), l => l.StartsWith("Count="));
            File.Delete(path);
        }
    }
}
