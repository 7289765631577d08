/*
 * Converts the answer to a player's split-run test query to and from protobuf bytes. Field 1 is a
 * nested ResponseHeader, and fields 2 and 3 are the scenario name and the group as length-prefixed
 * strings. Deserialize consumes the whole stream, merging the header and overwriting the strings.
 * Serialize writes the set fields in number order; only the header needs the pooled scratch
 * stream, which is used to learn its length before its bytes are written.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Playertestcaseinfo
{
    /// <summary>
    /// The player's test in a split-run scenario: 1 Header, 2 ScenarioName, 3 Group.
    /// </summary>
    public class PlayerTestCaseInfoResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header { get; set; }
        public string ScenarioName { get; set; }
        public string Group { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Reads into this instance, so values not present in the buffer survive the call.
            return PlayerTestCaseInfoResponse.Deserialize(buffer, this);
        }

        public static PlayerTestCaseInfoResponse Deserialize(byte[] buffer, PlayerTestCaseInfoResponse instance)
        {
            using (var ms = new MemoryStream(buffer))
                PlayerTestCaseInfoResponse.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PlayerTestCaseInfoResponse Deserialize(Stream stream, PlayerTestCaseInfoResponse instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 10 = field 1 (1 << 3) with wire type 2.
                    case 10:
                        // When a header is already present, the incoming one is merged into it,
                        // field by field.
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // 18 = field 2, wire type 2. The last occurrence in the stream wins.
                    case 18:
                        instance.ScenarioName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    // 26 = field 3, wire type 2, read as the group name.
                    case 26:
                        instance.Group = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Keys this type does not know are parsed in full and their values
                        // skipped, so extra fields from a newer sender do not stop decoding.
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
            return PlayerTestCaseInfoResponse.SerializeToBytes(this);
        }

        /// <summary>
        /// Header, ScenarioName, Group are written only when set.
        /// </summary>
        public static void Serialize(Stream stream, PlayerTestCaseInfoResponse instance)
        {
            // The scratch stream is borrowed from ProtocolParser.Stack and returned after the last
            // field.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                // Must be emptied before use, because pooled streams keep the bytes of their
                // previous user.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(memStream, instance.Header);
                // The prefix is a varint: a header under 128 bytes costs one length byte.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            if (instance.ScenarioName != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.ScenarioName);
            }
            // Group follows ScenarioName, so the bytes come out in field order; a null group
            // writes nothing.
            if (instance.Group != null)
            {
                stream.WriteByte(26);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.Group);
            }
            // Returns the scratch stream to the pool for the next serializer.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(PlayerTestCaseInfoResponse instance)
        {
            using (var ms = new MemoryStream())
            {
                PlayerTestCaseInfoResponse.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
