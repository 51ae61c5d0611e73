/*
 * Keeps a map from format to preferred codec, read from the "format:codec;format:codec" string in
 * AppConfig.RecAccessibleModeCodec and written back whenever a change is stored. LoadCodecConfigs
 * has to run first: until then the map is null, so GetPreferredCodec returns "" and
 * SetPreferredCodec does nothing. Loading builds a fresh dictionary outside the lock and swaps it
 * in under mutexObj, and reads and updates also lock mutexObj.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public static class CodecProcessor
    {
        static ILog log = LogManager.GetLogger(typeof(CodecProcessor));
        /// <summary>
        /// Null until LoadCodecConfigs runs; after that, loading replaces the whole dictionary
        /// rather than editing it.
        /// </summary>
        static Dictionary<string, string> preferredCodecs = null;
        static object mutexObj = new object();

        public static string GetPreferredCodec(string format)
        {
            lock (mutexObj)
            {
                // An unknown format and a map that has not been loaded both give "".
                return preferredCodecs != null && preferredCodecs.ContainsKey(format) ? preferredCodecs[format] : "";
            }
        }

        public static void SetPreferredCodec(string format, string codec)
        {
            // This null test is made before the lock is taken; an empty or null format is ignored.
            if (preferredCodecs == null || string.IsNullOrEmpty(format))
            {
                return;
            }
            lock (mutexObj)
            {
                if (preferredCodecs.ContainsKey(format))
                {
                    // Setting the same codec again returns early, so the config is written only
                    // when something changed.
                    if (preferredCodecs[format] == codec)
                    {
                        return;
                    }
                    else 
                    {
                        preferredCodecs[format] = codec;
                    }
                }
                else
                {
                    preferredCodecs.Add(format, codec);
                }

                // Runs inside the lock, so the map cannot be swapped while it is being serialized.
                SaveCodecConfigs();
            }
        }

        public static void LoadCodecConfigs()
        {
            Dictionary<string, string> newConfigs = new Dictionary<string, string>();
            try
            {
                string[] keyValues = AppConfig.RecAccessibleModeCodec.Split(';');
                foreach (string keyValue in keyValues)
                {
                    int idxColon = keyValue.IndexOf(':');
                    // Splits at the first colon, so "mp4:h264" gives mp4 → h264 and "a:b:c" gives
                    // a → b:c; entries like ":x", "mp4:" or ones with no colon are skipped.
                    if (idxColon > 0 && idxColon < keyValue.Length - 1)
                    {
                        // A repeated format keeps the codec of its first pair; later pairs still load.
                        if (!newConfigs.ContainsKey(keyValue.Substring(0, idxColon)))
                            newConfigs.Add(keyValue.Substring(0, idxColon), keyValue.Substring(idxColon + 1));
                    }
                }
            }
            catch (Exception e)
            {
                // Pairs parsed before the exception stay in newConfigs and are still installed
                // below.
                log.ErrorFormat("Error in parse codec config, {0}, {1}.", AppConfig.RecAccessibleModeCodec, e.Message);
            }

            lock (mutexObj)
            {
                preferredCodecs = newConfigs;
            }
        }

        static void SaveCodecConfigs()
        {
            StringBuilder sbCodecConfigs = new StringBuilder();
            foreach (KeyValuePair<string, string> kvPreferredCodec in preferredCodecs)
            {
                sbCodecConfigs.Append(string.Format("{0}:{1};", kvPreferredCodec.Key, kvPreferredCodec.Value));
            }

            // Each pair gets a trailing separator and the last one is trimmed: {mp4:h264,
            // avi:xvid} becomes "mp4:h264;avi:xvid".
            AppConfig.RecAccessibleModeCodec = sbCodecConfigs.ToString().TrimEnd(';');
        }
    }
}
