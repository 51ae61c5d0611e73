/*
 * Provides large and normal resource tables that each override only the application icon from
 * their base table, both returning the same embedded icon resource.
 */
using System.Drawing;
using System.Resources;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    class FreeLargeResourceTable: LargeResourceTable
    {
        public override Icon AppIcon
        {
            get { return Resources.screenshot_free; }
        }
    }

    class FreeNormalResourceTable : NormalResourceTable
    {
        public override Icon AppIcon
        {
            get { return Resources.screenshot_free; }
        }
    }

}
