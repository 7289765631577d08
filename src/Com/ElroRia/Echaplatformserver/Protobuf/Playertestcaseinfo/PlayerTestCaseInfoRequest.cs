/*
 * Converts the request for a player's split-run test to and from protobuf bytes. Field 1 holds a
 * nested RequestHeader and field 2 holds the scenario name as a length-prefixed string.
 * Deserialize reads keys until the stream ends and fills the given instance. Serialize writes each
 * set field in field-number order, measuring the header in a pooled scratch stream so its length
 * can be written before it.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Playertestcaseinfo
{
    /// <summary>
    /// Asks for the player's test in a split-run scenario: 1 Header, 2 ScenarioName.
    /// </summary>
    public class PlayerTestCaseInfoRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header { get; set; }
        public string ScenarioName { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Fills this object in place and returns it; fields missing from the buffer are left
            // as they were.
            return PlayerTestCaseInfoRequest.Deserialize(buffer, this);
        }

        public static PlayerTestCaseInfoRequest Deserialize(byte[] buffer, PlayerTestCaseInfoRequest instance)
        {
            using (var ms = new MemoryStream(buffer))
                PlayerTestCaseInfoRequest.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PlayerTestCaseInfoRequest Deserialize(Stream stream, PlayerTestCaseInfoRequest instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 10 is field 1 with wire type 2, the length-delimited header.
                    case 10:
                        // A repeated header field merges into the existing RequestHeader rather
                        // than discarding it.
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // Key 18 is field 2 with wire type 2. ReadString reads a varint length and
                    // then that many bytes, and a later field 2 overwrites the earlier name.
                    case 18:
                        instance.ScenarioName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Multi-byte or unknown keys are decoded here and then skipped. Field
                        // number 0 is not valid in protobuf, so it signals a misaligned stream.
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
            return PlayerTestCaseInfoRequest.SerializeToBytes(this);
        }

        /// <summary>
        /// Header, ScenarioName are written only when set.
        /// </summary>
        public static void Serialize(Stream stream, PlayerTestCaseInfoRequest instance)
        {
            // The pooled buffer only measures the nested header. The string needs no buffer
            // because WriteString writes its own length.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                // Resets the borrowed stream so its length is the header's alone.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // A null name writes nothing, while an empty string still writes 0x12 0x00, so the
            // reader gets "" rather than null.
            if (instance.ScenarioName != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.ScenarioName);
            }
            // The stream goes back to the pool even when no field was written.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(PlayerTestCaseInfoRequest instance)
        {
            using (var ms = new MemoryStream())
            {
                PlayerTestCaseInfoRequest.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
