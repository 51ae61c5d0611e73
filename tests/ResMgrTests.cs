using System;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    public class ResMgrTests
    {
        [Theory]
        [InlineData(false, false, typeof(NormalResourceTable))]
        [InlineData(false, true, typeof(FreeNormalResourceTable))]
        [InlineData(true, false, typeof(LargeResourceTable))]
        [InlineData(true, true, typeof(FreeLargeResourceTable))]
        public void TableFollowsScreenScaleAndEdition(bool scaled, bool free, Type expected)
        {
            IResourceTable table = ResMgr.CreateTable(scaled, free);
            Assert.IsType(expected, table);
            using (var icon = table.AppIcon)
                Assert.Equal(16, icon.Width);
        }
    }
}
