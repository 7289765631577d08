/*
 * Reads and writes the request to start a level: an optional request header in field 1 and the
 * level ordinal as a varint in field 2. The stream reader fills an existing instance until end of
 * stream. The writer embeds the header through a pooled scratch stream and then always writes the
 * ordinal. ToObject and ToBytes wrap these for IProtoBuf callers.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Pz.Protobuf.Raw.Client.Puzzlergame.Game.Startlevel
{
    /// <summary>
    /// Asks to start a level: 1 Header, 2 LevelOrdinal.
    /// </summary>
    public class StartLevelRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header { get; set; }
        /// <summary>
        /// Kept as int but carried on the wire as a 64-bit varint.
        /// </summary>
        public int LevelOrdinal { get; set; }

        /// <summary>
        /// Fills this instance from a buffer that holds only this request and returns it.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return StartLevelRequest.Deserialize(buffer, this);
        }

        public static StartLevelRequest Deserialize(byte[] buffer, StartLevelRequest instance)
        {
            using (var ms = new MemoryStream(buffer))
                StartLevelRequest.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static StartLevelRequest Deserialize(Stream stream, StartLevelRequest instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key byte 10 is field 1, length-delimited; a repeated header is read into the
                    // existing object.
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // Key byte 16 is field 2, varint. Truncating to int restores a negative
                    // ordinal: -1 travels as 2^64-1 and casts back to -1.
                    case 16:
                        instance.LevelOrdinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        // Unknown keys are completed, field 0 throws, and the value is skipped by
                        // its wire type.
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
            return StartLevelRequest.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; Header only when set.
        /// </summary>
        public static void Serialize(Stream stream, StartLevelRequest instance)
        {
            // The header is written into the pooled stream first so its length can precede it; the
            // stream goes back to the pool at the end.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // Always written, even when 0. The ulong cast sign-extends, so ordinal 5 encodes as
            // 0x10 0x05 but any negative ordinal takes ten varint bytes.
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.LevelOrdinal);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        /// <summary>
        /// Uses a fresh MemoryStream; the bytes carry no outer length prefix.
        /// </summary>
        public static byte[] SerializeToBytes(StartLevelRequest instance)
        {
            using (var ms = new MemoryStream())
            {
                StartLevelRequest.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
