// Stand-in for the share-site icons of the maker's GarbeNor library (its My.Resources), which
// cannot be had: each icon is a blank placeholder image.
using System.Drawing;

namespace GarbeNor.My.Resources
{
    public static class Resources
    {
        static Bitmap Blank() { return new Bitmap(24, 24); }

        public static Bitmap facebook { get { return Blank(); } }
        public static Bitmap twitter { get { return Blank(); } }
        public static Bitmap google { get { return Blank(); } }
        public static Bitmap tumblr { get { return Blank(); } }
        public static Bitmap myspace { get { return Blank(); } }
        public static Bitmap stumbleupon { get { return Blank(); } }
        public static Bitmap linkedin { get { return Blank(); } }
        public static Bitmap pinterest { get { return Blank(); } }
        public static Bitmap digg { get { return Blank(); } }
        public static Bitmap bebo { get { return Blank(); } }
    }
}
