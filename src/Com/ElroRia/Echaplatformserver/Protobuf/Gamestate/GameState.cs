/*
 * Converts the player's list of completed levels to and from protobuf bytes, storing each level as
 * a nested length-delimited LevelState message under field 1. The readers make sure the list
 * exists, then append every level they decode, so reading into an instance that already holds
 * levels adds to them instead of replacing them. The writer serializes each level into a pooled
 * scratch MemoryStream first, because the level's byte length has to come before its bytes.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Gamestate
{
    /// <summary>
    /// The player's game state: 1 CompletedLevels (repeated).
    /// </summary>
    public class GameState : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Stays null until a reader creates it or a caller sets it; the writer treats null the
        /// same as an empty list and writes nothing.
        /// </summary>
        public List<Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState> CompletedLevels { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return GameState.Deserialize(buffer, this);
        }

        public static GameState Deserialize(byte[] buffer, GameState instance)
        {
            using (var ms = new MemoryStream(buffer))
                GameState.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static GameState Deserialize(Stream stream, GameState instance)
        {
            // Created here so the Add below never meets a null list.
            if (instance.CompletedLevels == null)
                instance.CompletedLevels = new List<Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 10 is field 1, wire type 2; each occurrence is one whole level, and
                    // LevelState's own reader stops at that level's length prefix, so the next key
                    // is read right after it.
                    case 10:
                        instance.CompletedLevels.Add(Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState.DeserializeLengthDelimited(stream));
                        break;
                    default:
                        // Unknown keys are decoded and their values skipped.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static GameState DeserializeLengthDelimited(Stream stream)
        {
            var instance = new GameState();
            GameState.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static GameState DeserializeLengthDelimited(Stream stream, GameState instance)
        {
            if (instance.CompletedLevels == null)
                instance.CompletedLevels = new List<Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState>();
            // Example: a prefix of 50 with Position then at 2 gives a limit of 52, and the last
            // nested level must end exactly there.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Passing the limit means a nested level claimed more bytes than the outer message
                // holds, and this throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        instance.CompletedLevels.Add(Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState.DeserializeLengthDelimited(stream));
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
            return GameState.SerializeToBytes(this);
        }

        /// <summary>
        /// Every field is written, even when it is zero.
        /// </summary>
        public static void Serialize(Stream stream, GameState instance)
        {
            // Takes a scratch stream from the library's shared pool and gives it back below, so
            // one buffer serves every level in this call.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.CompletedLevels != null)
            {
                foreach (var item in instance.CompletedLevels)
                {
                    stream.WriteByte(10);
                    // Clearing the stream before each level stops the previous level's bytes from
                    // being counted and copied again.
                    memStream.SetLength(0);
                    Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate.LevelState.Serialize(memStream, item);
                    // Example: a level that serializes to 7 bytes goes out as key 10, length 7,
                    // then those 7 bytes.
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                    // WriteTo copies the scratch stream's whole contents, which after SetLength(0)
                    // are only this level.
                    memStream.WriteTo(stream);
                }
            }
            // Pushing the stream back lets later Serialize calls take it again.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(GameState instance)
        {
            using (var ms = new MemoryStream())
            {
                GameState.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
