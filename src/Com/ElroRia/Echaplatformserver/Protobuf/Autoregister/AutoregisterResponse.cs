/*
 * Converts the autoregister response, made of a response header, a player credential and a session
 * string, to and from the protobuf wire format. The whole-buffer reader stops at end of stream.
 * The length-delimited reader copies exactly the prefixed number of bytes and parses that copy,
 * which leaves the outer stream just past the message. Writing emits each set field in field order
 * and nests the embedded messages through a pooled buffer.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Autoregister
{
    /// <summary>
    /// The new player's login: 1 Header, 2 PlayerCredentials, 3 SessionId.
    /// </summary>
    public class AutoregisterResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential PlayerCredentials { get; set; }
        public string SessionId { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Parsing fills this object in place, so fields missing from the buffer keep their
            // earlier values.
            return AutoregisterResponse.Deserialize(buffer, this);
        }

        public static AutoregisterResponse Deserialize(byte[] buffer, AutoregisterResponse instance)
        {
            using (var ms = new MemoryStream(buffer))
                AutoregisterResponse.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static AutoregisterResponse Deserialize(Stream stream, AutoregisterResponse instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 10 is field 1, length-delimited; a Header that is already set is merged
                    // into by the overload that takes an instance.
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // Key 18 = (2 << 3) | 2: field 2 as an embedded message, merged into an
                    // existing value like Header.
                    case 18:
                        if (instance.PlayerCredentials == null)
                            instance.PlayerCredentials = Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.DeserializeLengthDelimited(stream, instance.PlayerCredentials);
                        break;
                    // Key 26 = (3 << 3) | 2: field 3, a length-prefixed string; a later occurrence
                    // replaces the earlier value.
                    case 26:
                        instance.SessionId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Any other key, or the first byte of a multi-byte key for a field above
                        // 15, is decoded here and skipped; field 0 never occurs in valid protobuf,
                        // so it is reported as an error.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static AutoregisterResponse DeserializeLengthDelimited(Stream stream)
        {
            var instance = new AutoregisterResponse();
            AutoregisterResponse.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static AutoregisterResponse DeserializeLengthDelimited(Stream stream, AutoregisterResponse instance)
        {
            // The length is a varint: for example, the bytes 0x96 0x01 give 150 (0x16 + 1 × 128),
            // so 150 bytes are read, and ReadExactly throws if the stream ends sooner.
            var buffer = new byte[SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)];
            stream.ReadExactly(buffer);
            return AutoregisterResponse.Deserialize(buffer, instance);
        }

        public byte[] ToBytes()
        {
            return AutoregisterResponse.SerializeToBytes(this);
        }

        /// <summary>
        /// Header, PlayerCredentials, SessionId are written only when set.
        /// </summary>
        public static void Serialize(Stream stream, AutoregisterResponse instance)
        {
            // Header and PlayerCredentials both use this buffer in turn, and SetLength(0) clears
            // the previous body before the next one is written into it.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(memStream, instance.Header);
                // The length prefix has to come before the body, which is why the body is built in
                // the buffer first and copied out afterwards.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            if (instance.PlayerCredentials != null)
            {
                stream.WriteByte(18);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.Serialize(memStream, instance.PlayerCredentials);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // An empty string is still sent, as key 26 and length 0; only null leaves the field
            // out.
            if (instance.SessionId != null)
            {
                stream.WriteByte(26);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.SessionId);
            }
            // Returning the buffer to the pool lets later calls reuse it.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(AutoregisterResponse instance)
        {
            using (var ms = new MemoryStream())
            {
                AutoregisterResponse.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
