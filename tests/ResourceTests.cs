using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.ResourceMgr;

namespace Zenvitor.Tests
{
    public class ResourceTests
    {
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
    }
}
