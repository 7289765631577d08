/*
 * Decodes byte arrays into string collections. The layout read is a 32-bit count followed by that
 * many strings, each in BinaryReader's length-prefixed string form. FromBytes fills any collection
 * type that has a parameterless constructor, and FromBytesToQueue fills a Queue in stored order.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Core.Tracking.Persistence
{
    internal static class StorageHelper
    {
        public static T FromBytes<T>(byte[] bytes)
            where T : ICollection<string>, new()
        {
            // Null or empty input gives default(T), which is null for a class collection rather
            // than an empty one; FromBytesToQueue returns an empty queue in that case instead.
            if(bytes == null || bytes.Length == 0)
                return default(T);

            using (var memStream = new MemoryStream(bytes))
            using (var binReader = new BinaryReader(memStream))
            {
                // Truncated data makes ReadInt32 or ReadString throw EndOfStreamException, and any
                // bytes after the last string are ignored.
                int count = binReader.ReadInt32();
                // default(T) is null for class types, so a new instance is created; a struct
                // collection starts from its default value.
                T result = default(T) == null ? new T() : default(T);
                for (int i = 0; i < count; i++)
                {
                    result.Add(binReader.ReadString());
                }

                return result;
            }
        }

        public static Queue<string> FromBytesToQueue(byte[] bytes)
        {
            Queue<string> result = new Queue<string>();
            if(bytes != null && bytes.Length > 0)
            {
                using (var memStream = new MemoryStream(bytes))
                using (var binReader = new BinaryReader(memStream))
                {
                    int count = binReader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        result.Enqueue(binReader.ReadString());
                    }
                }
            }

            return result;
        }
    }
}
