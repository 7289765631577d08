/*
 * Converts the server's answer to a pushed game state to and from protobuf. Field 1 is a nested
 * ResponseHeader, field 2 a CustomError enum encoded as a varint, and field 3 a nested GameState.
 * Deserialize reads until the stream ends. DeserializeLengthDelimited first reads a varint length
 * and decodes only that many bytes, so the message can sit inside a larger stream. Serialize
 * writes the enum unconditionally and the nested messages through a pooled scratch stream.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate
{
    /// <summary>
    /// The server's answer with its game state: 1 Header, 2 customError, 3 GameState.
    /// </summary>
    public class PushGameStateResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header { get; set; }
        /// <summary>
        /// Until it is set or read, this holds (CustomError)0, which matches no named member.
        /// </summary>
        public PushGameStateResponse.CustomError customError { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState GameState { get; set; }

        /// <summary>
        /// The member values are the numbers sent on the wire in field 2.
        /// </summary>
        public enum CustomError
        {
            INVALID_ACTION = 3,
            PLAYER_CHEATED = 4,
        }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Decodes into this instance; fields absent from the buffer stay as they are.
            return PushGameStateResponse.Deserialize(buffer, this);
        }

        public static PushGameStateResponse Deserialize(byte[] buffer, PushGameStateResponse instance)
        {
            using (var ms = new MemoryStream(buffer))
                PushGameStateResponse.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PushGameStateResponse Deserialize(Stream stream, PushGameStateResponse instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 10 is field 1, wire type 2.
                    case 10:
                        // A repeated header merges into the existing one.
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // 16 is field 2 with wire type 0, a varint: the bytes 0x10 0x03 give
                    // INVALID_ACTION. The cast accepts any number, including ones no member names.
                    case 16:
                        instance.customError = (PushGameStateResponse.CustomError)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // 26 is field 3, wire type 2, the nested game state.
                    case 26:
                        // An existing GameState is merged into rather than replaced.
                        if (instance.GameState == null)
                            instance.GameState = Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState.DeserializeLengthDelimited(stream, instance.GameState);
                        break;
                    default:
                        // Unknown fields are skipped, so a newer sender's extra fields are passed
                        // over; field 0 aborts decoding.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static PushGameStateResponse DeserializeLengthDelimited(Stream stream)
        {
            // Builds a fresh instance, so nothing from earlier state can merge in.
            var instance = new PushGameStateResponse();
            PushGameStateResponse.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static PushGameStateResponse DeserializeLengthDelimited(Stream stream, PushGameStateResponse instance)
        {
            // A prefix of 7 allocates seven bytes. ReadExactly throws if the stream ends sooner,
            // and anything after those bytes stays unread for the caller.
            var buffer = new byte[SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)];
            stream.ReadExactly(buffer);
            return PushGameStateResponse.Deserialize(buffer, instance);
        }

        public byte[] ToBytes()
        {
            return PushGameStateResponse.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; Header, GameState only when set.
        /// </summary>
        public static void Serialize(Stream stream, PushGameStateResponse instance)
        {
            // The pooled scratch stream measures the nested messages and is pushed back at the
            // end.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                // Emptied first so the header's length counts only its own bytes.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // The enum goes out even when never set; the default 0 is written as 0x10 0x00 and
            // reads back as 0.
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.customError);
            if (instance.GameState != null)
            {
                stream.WriteByte(26);
                // Emptied again, because the header's bytes are still held from the block above.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState.Serialize(memStream, instance.GameState);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // Returns the borrowed stream to the pool.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(PushGameStateResponse instance)
        {
            // The whole message is built in memory and copied out by ToArray, with no length
            // prefix.
            using (var ms = new MemoryStream())
            {
                PushGameStateResponse.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
