/*
 * Converts a stored offline command, a number plus an opaque request byte array, to and from
 * protobuf bytes. The reader runs to the end of the stream and keeps the earlier values of any
 * fields it does not meet. The byte[] entry points wrap the stream reader and writer in a
 * MemoryStream.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Offlinebatch
{
    /// <summary>
    /// A request kept while offline: 1 CommandId, 2 Request (the request's bytes).
    /// </summary>
    public class OfflineCommand : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public int CommandId { get; set; }
        public byte[] Request { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return OfflineCommand.Deserialize(buffer, this);
        }

        /// <summary>
        /// Fills the given instance from the whole buffer and returns that same instance.
        /// </summary>
        public static OfflineCommand Deserialize(byte[] buffer, OfflineCommand instance)
        {
            using (var ms = new MemoryStream(buffer))
                OfflineCommand.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static OfflineCommand Deserialize(Stream stream, OfflineCommand instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // The varint is read as 64 bits and cast to int, so a negative id that was
                        // written as a 10-byte varint comes back as the same negative number.
                        instance.CommandId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        // Key 18 is field 2, wire type 2: a length, then that many raw bytes, kept
                        // as they are for the caller to decode.
                        instance.Request = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);
                        break;
                    default:
                        // Unknown keys are decoded and skipped; field 0 throws because it can
                        // never be valid.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            return OfflineCommand.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; Request only when set.
        /// </summary>
        public static void Serialize(Stream stream, OfflineCommand instance)
        {
            stream.WriteByte(8);
            // Example: CommandId 5 writes 8, 5; CommandId -1 casts to 18446744073709551615 and
            // takes ten varint bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.CommandId);
            if (instance.Request != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, instance.Request);
            }
        }

        public static byte[] SerializeToBytes(OfflineCommand instance)
        {
            using (var ms = new MemoryStream())
            {
                OfflineCommand.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
