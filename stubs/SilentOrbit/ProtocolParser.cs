// Replacement for the SilentOrbit protocol-buffers runtime that the generated messages call (no registry serves it):
// the protobuf wire format (varints, length-delimited bytes and strings, field keys), and a reusable MemoryStream stack.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SilentOrbit.ProtocolBuffers
{
    public class ProtocolBufferException : Exception
    {
        public ProtocolBufferException(string message) : base(message)
        {
        }
    }

    /// <summary>A field key: the field number and its wire type.</summary>
    public class Key
    {
        public Key(uint field, Wire wireType)
        {
            Field = field;
            WireType = wireType;
        }

        public uint Field { get; }

        public Wire WireType { get; }
    }

    /// <summary>Hands out MemoryStreams for reuse; safe to use from the socket thread and the main thread at once.</summary>
    public class ThreadSafeStack : MemoryStreamStack
    {
        private readonly Stack<MemoryStream> streams = new Stack<MemoryStream>();

        public MemoryStream Pop()
        {
            lock (streams)
            {
                return streams.Count > 0 ? streams.Pop() : new MemoryStream();
            }
        }

        public void Push(MemoryStream stream)
        {
            lock (streams)
            {
                streams.Push(stream);
            }
        }

        public void Dispose()
        {
            lock (streams)
            {
                streams.Clear();
            }
        }
    }

    public static class ProtocolParser
    {
        public static MemoryStreamStack Stack = new ThreadSafeStack();

        /// <summary>Reads the rest of a key whose first byte was already read.</summary>
        public static Key ReadKey(byte firstByte, Stream stream)
        {
            ulong value = firstByte < 0x80 ? firstByte : (firstByte & 0x7Fu) | (ReadUInt64(stream) << 7);
            return new Key((uint)(value >> 3), (Wire)(value & 7));
        }

        public static void SkipKey(Stream stream, Key key)
        {
            switch (key.WireType)
            {
                case Wire.Varint:
                    ReadUInt64(stream);
                    return;
                case Wire.Fixed64:
                    Skip(stream, 8);
                    return;
                case Wire.LengthDelimited:
                    Skip(stream, ReadUInt32(stream));
                    return;
                case Wire.Fixed32:
                    Skip(stream, 4);
                    return;
                default:
                    throw new ProtocolBufferException("Unknown wire type: " + key.WireType);
            }
        }

        private static void Skip(Stream stream, long count)
        {
            if (stream.CanSeek)
            {
                stream.Seek(count, SeekOrigin.Current);
            }
            else
            {
                ReadExactly(stream, new byte[count]);
            }
        }

        public static ulong ReadUInt64(Stream stream)
        {
            ulong value = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                int b = stream.ReadByte();
                if (b < 0) throw new EndOfStreamException();
                value |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0) return value;
            }
            throw new ProtocolBufferException("Varint longer than 10 bytes");
        }

        public static uint ReadUInt32(Stream stream)
        {
            return (uint)ReadUInt64(stream);
        }

        public static void WriteUInt64(Stream stream, ulong value)
        {
            while (value >= 0x80)
            {
                stream.WriteByte((byte)(value | 0x80));
                value >>= 7;
            }
            stream.WriteByte((byte)value);
        }

        public static void WriteUInt32(Stream stream, uint value)
        {
            WriteUInt64(stream, value);
        }

        /// <summary>
        /// Reads a whole varint and counts any nonzero value as true in this stub, unlike the
        /// SilentOrbit runtime, whose ReadBool reads one byte and throws a ProtocolBufferException
        /// on any value other than 0 or 1.
        /// </summary>
        public static bool ReadBool(Stream stream)
        {
            return ReadUInt64(stream) != 0;
        }

        public static void WriteBool(Stream stream, bool value)
        {
            stream.WriteByte(value ? (byte)1 : (byte)0);
        }

        public static byte[] ReadBytes(Stream stream)
        {
            var bytes = new byte[ReadUInt32(stream)];
            ReadExactly(stream, bytes);
            return bytes;
        }

        public static void WriteBytes(Stream stream, byte[] value)
        {
            WriteUInt32(stream, (uint)value.Length);
            stream.Write(value, 0, value.Length);
        }

        public static string ReadString(Stream stream)
        {
            return Encoding.UTF8.GetString(ReadBytes(stream));
        }

        public static void WriteString(Stream stream, string value)
        {
            WriteBytes(stream, Encoding.UTF8.GetBytes(value));
        }

        private static void ReadExactly(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
        }
    }
}
