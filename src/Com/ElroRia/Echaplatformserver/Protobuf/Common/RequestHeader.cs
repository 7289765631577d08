/*
 * Converts a request header of eight fields (two int ids, a device string, an embedded credential,
 * an environment enum, a session string, a long timestamp and embedded version data) to and from
 * protobuf. The two readers repeat the same field switch: the whole-stream reader stops at end of
 * input, and the length-delimited reader stops at a limit taken from the length prefix, which is
 * how AutoregisterRequest reads its header. Writing emits every field in field order, and embedded
 * messages go through a pooled buffer so that their length can be measured.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
    /// <summary>
    /// Sent at the head of every request: 1 ClientCallbackId, 2 DeviceId, 3 PlayerCredentials,
    /// 4 ClientEnvironment, 5 SessionId, 6 Timestamp, 7 TrackingDeviceId, 8 XmlVersions.
    /// </summary>
    public class RequestHeader : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public int ClientCallbackId { get; set; }
        public string DeviceId { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential PlayerCredentials { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment ClientEnvironment { get; set; }
        public string SessionId { get; set; }
        public long Timestamp { get; set; }
        public int TrackingDeviceId { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Common.XmlVersions XmlVersions { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Parses into this object, so fields the buffer omits keep their earlier values and
            // embedded messages that are already set are merged into.
            return RequestHeader.Deserialize(buffer, this);
        }

        public static RequestHeader Deserialize(byte[] buffer, RequestHeader instance)
        {
            using (var ms = new MemoryStream(buffer))
                RequestHeader.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static RequestHeader Deserialize(Stream stream, RequestHeader instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 8: field 1, a varint. The 64-bit read cast to int undoes the writer's
                    // sign extension: for example, ten bytes encoding 0xFFFFFFFFFFFFFFFF become
                    // -1.
                    case 8:
                        instance.ClientCallbackId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key 18: field 2, a length-prefixed string.
                    case 18:
                        instance.DeviceId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    // Key 26: field 3, an embedded PlayerCredential read through its
                    // length-delimited reader, which stops at the prefixed end so the next key is
                    // read from the right place.
                    case 26:
                        if (instance.PlayerCredentials == null)
                            instance.PlayerCredentials = Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.DeserializeLengthDelimited(stream, instance.PlayerCredentials);
                        break;
                    // Key 32: field 4, a varint cast to the enum; a number that matches no named
                    // member is kept as it is.
                    case 32:
                        instance.ClientEnvironment = (Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key 42: field 5, a string.
                    case 42:
                        instance.SessionId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    // Key 48: field 6, a varint reinterpreted as long, so a negative timestamp
                    // comes back unchanged.
                    case 48:
                        instance.Timestamp = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key 56: field 7, read the same way as field 1.
                    case 56:
                        instance.TrackingDeviceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key 66: field 8, an embedded XmlVersions, merged into an existing instance.
                    case 66:
                        if (instance.XmlVersions == null)
                            instance.XmlVersions = Com.Elroria.Echaplatformserver.Protobuf.Common.XmlVersions.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.XmlVersions.DeserializeLengthDelimited(stream, instance.XmlVersions);
                        break;
                    default:
                        // Other keys, including the multi-byte keys of fields above 15, are
                        // decoded and skipped; field 0 is treated as a corrupt stream.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static RequestHeader DeserializeLengthDelimited(Stream stream)
        {
            var instance = new RequestHeader();
            RequestHeader.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static RequestHeader DeserializeLengthDelimited(Stream stream, RequestHeader instance)
        {
            // Limit = prefix + current position: a 20-byte header whose body starts at position 5
            // ends at 25.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    // An exact stop ends the header; a position past the limit means a field
                    // overran the declared length.
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Input ending before the limit is an error here, whereas for the whole-stream
                // reader it is the normal end.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        // These cases repeat those of the whole-stream reader, so a change to one
                        // switch must be copied to the other.
                        instance.ClientCallbackId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        instance.DeviceId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    case 26:
                        if (instance.PlayerCredentials == null)
                            instance.PlayerCredentials = Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.DeserializeLengthDelimited(stream, instance.PlayerCredentials);
                        break;
                    case 32:
                        instance.ClientEnvironment = (Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 42:
                        instance.SessionId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    case 48:
                        instance.Timestamp = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 56:
                        instance.TrackingDeviceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 66:
                        if (instance.XmlVersions == null)
                            instance.XmlVersions = Com.Elroria.Echaplatformserver.Protobuf.Common.XmlVersions.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.XmlVersions.DeserializeLengthDelimited(stream, instance.XmlVersions);
                        break;
                    default:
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
            return RequestHeader.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; DeviceId, PlayerCredentials, SessionId, XmlVersions only when set.
        /// </summary>
        public static void Serialize(Stream stream, RequestHeader instance)
        {
            // The pooled buffer holds each embedded body while its length is measured;
            // PlayerCredentials and XmlVersions use it in turn, and SetLength(0) clears the
            // earlier body.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            // A ClientCallbackId of 0 gives the two bytes 08 00.
            stream.WriteByte(8);
            // The int is sign-extended to ulong, so a negative id costs ten varint bytes: -1
            // writes FF FF FF FF FF FF FF FF FF 01.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.ClientCallbackId);
            if (instance.DeviceId != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.DeviceId);
            }
            if (instance.PlayerCredentials != null)
            {
                stream.WriteByte(26);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.PlayerCredential.Serialize(memStream, instance.PlayerCredentials);
                // The body length is known only after buffering: PlayerId 1 and ServerId 2 give 08
                // 01 10 02, so 4 is written before those bytes.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            stream.WriteByte(32);
            // The enum's numeric value goes out as a varint, whichever member it names.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.ClientEnvironment);
            if (instance.SessionId != null)
            {
                stream.WriteByte(42);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.SessionId);
            }
            stream.WriteByte(48);
            // As with ClientCallbackId, a negative Timestamp or TrackingDeviceId takes ten bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Timestamp);
            stream.WriteByte(56);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.TrackingDeviceId);
            if (instance.XmlVersions != null)
            {
                stream.WriteByte(66);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.XmlVersions.Serialize(memStream, instance.XmlVersions);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // Pushing the buffer back keeps it available for later serializations.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(RequestHeader instance)
        {
            using (var ms = new MemoryStream())
            {
                RequestHeader.Serialize(ms, instance);
                // ToArray copies the written bytes into a new array, so the result outlives the
                // disposed stream.
                return ms.ToArray();
            }
        }
    }
}
