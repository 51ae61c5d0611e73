/*
 * Extension helpers: a deep copy by a BinaryFormatter round trip, a member-by-member copy by
 * reflection, and a list comparison that ignores order.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Zenvitor.ScreenCapture
{
    public static class Objects
    {
        public static T Clone<T>(this T source)
        {
            // The check uses the static type T, not the runtime type, and runs before the null
            // test, so a null source of a non-serializable T still throws.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", nameof(source));
            }
            // Don't serialize a null object, simply return the default for that object
            if (source == null) return default(T);

            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();

            using (stream)
            {
                formatter.Serialize(stream, source);
                // The stream is rewound so that deserialization reads from the first serialized
                // byte.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        public static void CloneTo<T>(this T source, T destination)
        {
            Type type = typeof(T);
            // Copies every instance field declared on T, including private ones, by assignment, so
            // reference-type members end up shared between source and destination.
            foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic |
                BindingFlags.Instance))
            {
                fi.SetValue(destination, fi.GetValue(source));
            }

            foreach (PropertyInfo pi in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic |
                BindingFlags.Instance))
            {
                // Read-only properties are skipped; a writable property backed by a field copied
                // above is assigned a second time with the same value.
                if (!pi.CanWrite) continue;
                pi.SetValue(destination, pi.GetValue(source, null), null);
            }
        }

        public static bool CompareLists<T>(System.Collections.Generic.IList<T>l1, System.Collections.Generic.IList<T>l2)
        {
            // Lists of different length are unequal; null lists throw.
            if (l1.Count != l2.Count)
            {
                return false;
            }

            int countSame = 0;
            foreach (T ele in l1)
            {
                // Only membership is checked, not how many times an item occurs: [1, 1, 2] and [1,
                // 2, 2] have the same length and every item is found, so the result is true.
                if (!l2.Contains(ele))
                {
                    return false;
                }

                ++countSame;
            }

            return countSame == l1.Count;
        }
    }
}
