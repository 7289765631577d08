/*
 * Converts an external platform identity, an enum platform and a user id string, to and from
 * protobuf. Reading handles key bytes until the stream ends and skips fields it doesn't know.
 * Writing emits the platform first and the id second.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
    /// <summary>
    /// The player's identity on an outside platform: 1 Platform, 2 PlatformUserId.
    /// </summary>
    public class ExternalPlatformCredential : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ExternalPlatform Platform { get; set; }
        public string PlatformUserId { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Fills this object in place, so a field absent from the buffer keeps its old value.
            return ExternalPlatformCredential.Deserialize(buffer, this);
        }

        public static ExternalPlatformCredential Deserialize(byte[] buffer, ExternalPlatformCredential instance)
        {
            using (var ms = new MemoryStream(buffer))
                ExternalPlatformCredential.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static ExternalPlatformCredential Deserialize(Stream stream, ExternalPlatformCredential instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 8 is field 1 with wire type 0, a varint; the cast keeps any number, even
                    // one that matches no member of the enum.
                    case 8:
                        instance.Platform = (Com.Elroria.Echaplatformserver.Protobuf.Common.ExternalPlatform)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key 18 is field 2, a length-prefixed string.
                    case 18:
                        instance.PlatformUserId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Unknown keys and multi-byte keys are decoded and skipped; field 0
                        // signals a corrupt stream.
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
            return ExternalPlatformCredential.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; PlatformUserId only when set.
        /// </summary>
        public static void Serialize(Stream stream, ExternalPlatformCredential instance)
        {
            // A platform value of 0 gives the two bytes 08 00.
            stream.WriteByte(8);
            // Values below 128 fit in one varint byte; 300 takes two bytes, AC 02.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Platform);
            // An empty string is not null, so it still writes key 18 and a zero length.
            if (instance.PlatformUserId != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.PlatformUserId);
            }
        }

        public static byte[] SerializeToBytes(ExternalPlatformCredential instance)
        {
            using (var ms = new MemoryStream())
            {
                ExternalPlatformCredential.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
