/*
 * Reads and writes the report sent when a level ends: a request header, the level state as an
 * embedded message, a finish state as a varint and a creature id as a string. The stream reader
 * runs until end of stream and fills an existing instance. The writer emits the fields in number
 * order and embeds Header and LevelState through a pooled scratch stream to learn their lengths.
 * ToObject and ToBytes expose the same paths through IProtoBuf.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Pz.Protobuf.Raw.Client.Puzzlergame.Game.Finishlevel
{
    /// <summary>
    /// Reports a played level: 1 Header, 2 LevelState, 3 State, 4 CreatureId.
    /// </summary>
    public class FinishLevelRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header { get; set; }
        public Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState LevelState { get; set; }
        /// <summary>
        /// Defaults to 0, which is none of the named values. It is still written, because the
        /// writer checks no presence for it.
        /// </summary>
        public FinishLevelRequest.LevelFinishState State { get; set; }
        public string CreatureId { get; set; }

        /// <summary>
        /// The numbers are the wire values. Any other number read from the stream is kept as an
        /// unnamed enum value.
        /// </summary>
        public enum LevelFinishState
        {
            WON = 1,
            LOST = 2,
            ABORTED = 3,
        }

        /// <summary>
        /// Fills this instance from the buffer and returns it; fields missing from the buffer keep
        /// their current values.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return FinishLevelRequest.Deserialize(buffer, this);
        }

        public static FinishLevelRequest Deserialize(byte[] buffer, FinishLevelRequest instance)
        {
            using (var ms = new MemoryStream(buffer))
                FinishLevelRequest.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static FinishLevelRequest Deserialize(Stream stream, FinishLevelRequest instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key byte 10 is field 1, length-delimited. A repeated header is read into the
                    // object that already exists.
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // Key byte 18 is field 2, length-delimited; LevelState reads its own length
                    // prefix.
                    case 18:
                        if (instance.LevelState == null)
                            instance.LevelState = Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState.DeserializeLengthDelimited(stream);
                        else
                            Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState.DeserializeLengthDelimited(stream, instance.LevelState);
                        break;
                    // Key byte 24 is field 3, varint. The value is cast without a range check, so
                    // 0 or 7 both land in State.
                    case 24:
                        instance.State = (FinishLevelRequest.LevelFinishState)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key byte 34 is field 4, length-delimited; ReadString consumes the prefix and
                    // then that many bytes.
                    case 34:
                        instance.CreatureId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Unknown keys are completed, field 0 is rejected, and the value is
                        // skipped by its wire type.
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
            return FinishLevelRequest.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; Header, LevelState, CreatureId only when set.
        /// </summary>
        public static void Serialize(Stream stream, FinishLevelRequest instance)
        {
            // One pooled scratch stream serves both embedded messages, one after the other, and is
            // pushed back at the end.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // Cleared and refilled like the header, so the prefix counts only LevelState's bytes.
            if (instance.LevelState != null)
            {
                stream.WriteByte(18);
                memStream.SetLength(0);
                Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState.Serialize(memStream, instance.LevelState);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // Always written: an instance with State unset still produces the bytes 0x18 0x00.
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.State);
            // A null CreatureId is left out. WriteString writes its own length prefix, so no
            // scratch stream is needed.
            if (instance.CreatureId != null)
            {
                stream.WriteByte(34);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.CreatureId);
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(FinishLevelRequest instance)
        {
            using (var ms = new MemoryStream())
            {
                FinishLevelRequest.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
