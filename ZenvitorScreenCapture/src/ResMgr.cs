namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Hands out the one resource table for this screen and edition: the double-size (_2x)
    /// images when the screen is scaled above 96 DPI, and the free edition's application icon
    /// in the free edition. The table is made on first use and kept.
    /// </summary>
    static class ResMgr
    {
        private static IResourceTable table;

        public static IResourceTable Table
        {
            get { return table ?? (table = CreateTable(DpiProcessor.Scaled, App.IsFreeVersion)); }
        }

        internal static IResourceTable CreateTable(bool large, bool free)
        {
            if (large)
                return free ? new FreeLargeResourceTable() : new LargeResourceTable();
            return free ? new FreeNormalResourceTable() : new NormalResourceTable();
        }
    }
}
