/*
 * Carries a client's game state to the server as protobuf. Field 1 is a nested RequestHeader and
 * field 2 a nested GameState, both length-delimited. Deserialize loops over the keys until the
 * stream is exhausted, merging either nested message into one already on the instance. Serialize
 * writes both through a single pooled scratch stream, which is emptied before each so that each
 * length prefix counts only that message's bytes.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate
{
    /// <summary>
    /// Sends the game state to the server: 1 Header, 2 GameState.
    /// </summary>
    public class PushGameStateRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState GameState { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Deserializes over this object; any field the buffer lacks keeps its present value.
            return PushGameStateRequest.Deserialize(buffer, this);
        }

        public static PushGameStateRequest Deserialize(byte[] buffer, PushGameStateRequest instance)
        {
            using (var ms = new MemoryStream(buffer))
                PushGameStateRequest.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PushGameStateRequest Deserialize(Stream stream, PushGameStateRequest instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 10 means field 1 with wire type 2.
                    case 10:
                        // A header seen twice is merged into the first rather than replacing it.
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // Key 18 means field 2 with wire type 2, the nested game state.
                    case 18:
                        // Like the header, an existing GameState is filled in place, so a repeated
                        // field 2 adds to it rather than starting over.
                        if (instance.GameState == null)
                            instance.GameState = Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState.DeserializeLengthDelimited(stream, instance.GameState);
                        break;
                    default:
                        // Any other key, including keys longer than one byte, is decoded and its
                        // value skipped. Field 0 cannot occur in valid data.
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
            return PushGameStateRequest.SerializeToBytes(this);
        }

        /// <summary>
        /// Header, GameState are written only when set.
        /// </summary>
        public static void Serialize(Stream stream, PushGameStateRequest instance)
        {
            // One borrowed stream serves both nested messages.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                // Empties the borrowed stream before the header is measured.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            if (instance.GameState != null)
            {
                stream.WriteByte(18);
                // Emptied again, because the header's bytes are still in it from the block above;
                // without this, GameState's prefix would include them.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Gamestate.GameState.Serialize(memStream, instance.GameState);
                // A 300-byte game state gets a two-byte varint prefix, 0xAC 0x02, after key 0x12.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // The scratch stream is handed back to the pool when the method returns.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(PushGameStateRequest instance)
        {
            using (var ms = new MemoryStream())
            {
                PushGameStateRequest.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
