// Stand-in for SystemOperation of the maker's recorder library: facts about the running system.
using System;

namespace Zenvitor.Utils.Record
{
    public static class SystemOperation
    {
        public static bool Is64BitSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        // Windows XP is NT 5.x; any other system is newer.
        public static bool IsXPorOlder()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major < 6;
        }
    }
}
