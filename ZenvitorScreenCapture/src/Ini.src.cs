/*
 * Reads and writes typed settings in one INI file through the Win32 GetPrivateProfileString and
 * WritePrivateProfileString calls. Each Get overload turns the raw text from InnerIni.GetINI into
 * a string, int, float, bool or Color, and falls back to the caller's default when the file is
 * missing, the key is absent or the text does not parse. Each Write overload stores its value as
 * ToString text, and a color as its ARGB integer, so the matching Get can read it back.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Zenvitor.ScreenCapture
{
    class Ini
    {
        public string IniFilePath { get; set; }

        public Ini(string iniFilePath)
        {
            IniFilePath = iniFilePath;
        }

        /// <summary>
        /// Whitespace-only values count as empty and yield defaultValue; other values come back
        /// trimmed.
        /// </summary>
        public string Get(string section, string keyName, string defaultValue)
        {
            string ret = InnerIni.GetINI(section, keyName, defaultValue, IniFilePath).Trim();
            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// int.TryParse accepts surrounding whitespace by itself, so no Trim is needed; a value
        /// such as 12.5 fails and gives defaultValue.
        /// </summary>
        public int Get(string section, string keyName, int defaultValue)
        {
            int ret = 0;
            if (int.TryParse(InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath), out ret))
            {
                return ret;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Both this parse and Write(float) use the current culture's number format, so the text
        /// round-trips only while that culture stays the same.
        /// </summary>
        public float Get(string section, string keyName, float defaultValue)
        {
            float ret = 0;
            if (float.TryParse(InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath), out ret))
            {
                return ret;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Matching is case-insensitive after lowering; any other non-empty value, such as yes or
        /// 1, reads as false rather than as the default.
        /// </summary>
        public bool Get(string section, string keyName, bool defaultValue)
        {
            string str = InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath).ToLower().Trim();
            if (!string.IsNullOrEmpty(str))
            {
                return (str == "true");
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Expects the signed integer written by Write(Color), e.g. -16777216 for opaque black; hex
        /// text such as FF000000 does not parse and returns defaultValue.
        /// </summary>
        public Color Get(string section, string keyName, Color defaultValue)
        {
            string str = InnerIni.GetINI(section, keyName, "", IniFilePath).Trim();
            if (string.IsNullOrEmpty(str))
                return defaultValue;
            int nVal = 0;
            if (int.TryParse(str, out nVal))
                return Color.FromArgb(nVal);
            else
                return defaultValue;
        }

        public void Write(string section, string keyName, string strValue)
        {
            InnerIni.WriteINI(section, keyName, strValue, IniFilePath);
        }

        public void Write(string section, string keyName, bool boolValue)
        {
            InnerIni.WriteINI(section, keyName, boolValue.ToString(), IniFilePath);
        }

        public void Write(string section, string keyName, int intValue)
        {
            InnerIni.WriteINI(section, keyName, intValue.ToString(), IniFilePath);
        }

        public void Write(string section, string keyName, float floatValue)
        {
            InnerIni.WriteINI(section, keyName, floatValue.ToString(), IniFilePath);
        }

        public void Write(string section, string keyName, Color colValue)
        {
            InnerIni.WriteINI(section, keyName, colValue.ToArgb().ToString(), IniFilePath);
        }

        class InnerIni
        {
            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            private static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

            /// <summary>
            /// A missing file returns an empty string at once, which every Get overload maps to its
            /// default.
            /// </summary>
            public static string GetINI(string Section, string Key, string Value, string FileName)
            {
                if (!File.Exists(FileName))
                    return "";
                try
                {
                    StringBuilder sb = null;
                    int lenRet = 0;
                    int size = 1024;
                    // The buffer starts at 2048 chars and doubles while the call fills it: a
                    // truncated read returns nSize - 1, e.g. 2047 for a 3000-char value, so the
                    // loop retries with 4096, gets 3000 back and stops.
                    do
                    {
                        size *= 2;
                        sb = new StringBuilder(size);
                        lenRet = Convert.ToInt32(GetPrivateProfileString(Section, Key, Value, sb, Convert.ToInt32(sb.Capacity), FileName));
                    } while (lenRet >= sb.Capacity - 1);
                    return sb.ToString();
                }
                catch
                {
                }
                return "";
            }

            /// <summary>
            /// Returns the WritePrivateProfileString result as a long (nonzero on success, zero on
            /// failure), or -1 if the call throws; the Write overloads ignore it.
            /// </summary>
            public static Int64 WriteINI(string Section, string Key, string Value, string FileName)
            {
                try
                {
                    return Convert.ToInt64(WritePrivateProfileString(Section, Key, Value, FileName));
                }
                catch
                { }
                return -1;
            }
        }
    }
}
