/*
 * Encodes one level's result as a protobuf message with three varint fields, and decodes it back.
 * Deserialize reads a whole byte array or stream to its end. DeserializeLengthDelimited reads a
 * length prefix and stops there, so a level can sit among other data. Both readers assign fields
 * by key byte and skip unknown ones. ToObject and ToBytes wrap these readers and writers for the
 * IProtoBuf interface.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate
{
    /// <summary>
    /// The result of one level: 1 Ordinal, 2 Score, 3 Stars.
    /// </summary>
    public class LevelState : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public int Ordinal { get; set; }
        public uint Score { get; set; }
        public int Stars { get; set; }

        /// <summary>
        /// Fills this instance in place from the buffer and returns it.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return LevelState.Deserialize(buffer, this);
        }

        public static LevelState Deserialize(byte[] buffer, LevelState instance)
        {
            using (var ms = new MemoryStream(buffer))
                LevelState.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static LevelState Deserialize(Stream stream, LevelState instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // Here the end of the stream is the normal end of the message; the
                // length-delimited reader instead throws on it.
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key bytes 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint); each
                    // is the field number shifted left by 3, e.g. 3 << 3 = 24.
                    case 8:
                        // The value is read as 64 bits and cast down, so a negative int written as
                        // a ten-byte varint comes back as the same value.
                        instance.Ordinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.Score = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 24:
                        instance.Stars = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        // No valid key has field number 0, so it marks a corrupt stream rather
                        // than a field to skip.
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static LevelState DeserializeLengthDelimited(Stream stream)
        {
            var instance = new LevelState();
            LevelState.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static LevelState DeserializeLengthDelimited(Stream stream, LevelState instance)
        {
            // The length prefix plus the position after it gives the absolute end of the message;
            // e.g. a prefix of 6 read up to position 2 sets the limit to 8.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    // Stopping exactly at the limit ends the message; a field whose value crossed
                    // the limit throws.
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Running out of stream before the limit is an error here.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.Ordinal = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.Score = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 24:
                        instance.Stars = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
            return LevelState.SerializeToBytes(this);
        }

        /// <summary>
        /// Every field is written, even when it is zero.
        /// </summary>
        public static void Serialize(Stream stream, LevelState instance)
        {
            // Score is already a uint, while the ints go out through ulong casts. E.g. Ordinal 3,
            // Score 150 and Stars 2 give the bytes 08 03 10 96 01 18 02.
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Ordinal);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Score);
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Stars);
        }

        public static byte[] SerializeToBytes(LevelState instance)
        {
            // The bytes carry no length prefix, so they suit Deserialize(byte[]) and not
            // DeserializeLengthDelimited.
            using (var ms = new MemoryStream())
            {
                LevelState.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
