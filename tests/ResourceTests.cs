using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.ResourceMgr;

namespace Zenvitor.Tests
{
    public class ResourceTests
    {
        static readonly Assembly Program = typeof(Resources).Assembly;

        [Theory]
        [InlineData(typeof(ResourceAdv))]
        [InlineData(typeof(ResourceComm))]
        [InlineData(typeof(Resources))]
        public void EveryResourcePropertyLoadsItsEntry(Type resourceClass)
        {
            var props = resourceClass.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(Bitmap) || p.PropertyType == typeof(Icon)).ToList();
            Assert.NotEmpty(props);
            foreach (var p in props)
            {
                var value = (IDisposable)p.GetValue(null);
                Assert.True(value != null, p.Name);
                value.Dispose();
            }
        }

        [Fact]
        public void FormResourcesLoadUnderTheFormsFullName()
        {
            var rm = new ResourceManager("Zenvitor.ScreenCapture.ImageEditorForm", Program);
            using (var icon = (Icon)rm.GetObject("$this.Icon"))
            using (var image = (Image)rm.GetObject("tsDrawBtnLine.Image"))
            {
                Assert.Equal(16, icon.Width);
                Assert.Equal(16, image.Width);
            }
        }

        [Fact]
        public void EveryEmbeddedResourceSetReadsUnderMono()
        {
            var names = Program.GetManifestResourceNames();
            foreach (var name in names)
            {
                var rm = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), Program);
                foreach (DictionaryEntry e in rm.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                    Assert.True(e.Value is Bitmap || e.Value is Icon, name + ": " + e.Key);
            }
        }
    }
}
