/*
 * Converts a pair of unsigned ids to and from protobuf, both as varints. The whole-stream reader
 * stops at end of input. The length-delimited reader, which the header and response classes call
 * for their embedded credentials, stops at a limit computed from the length prefix and the stream
 * position. Writing emits both fields.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
    /// <summary>
    /// The player's login on the platform server: 1 PlayerId, 2 ServerId.
    /// </summary>
    public class PlayerCredential : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public uint PlayerId { get; set; }
        public uint ServerId { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return PlayerCredential.Deserialize(buffer, this);
        }

        /// <summary>
        /// Parses into the given instance and returns that same instance, so a reused object ends
        /// up with old and new values merged.
        /// </summary>
        public static PlayerCredential Deserialize(byte[] buffer, PlayerCredential instance)
        {
            using (var ms = new MemoryStream(buffer))
                PlayerCredential.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PlayerCredential Deserialize(Stream stream, PlayerCredential instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 8 is field 1 and key 16 is field 2, both wire type 0 varints.
                    case 8:
                        instance.PlayerId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 16:
                        instance.ServerId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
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

        public static PlayerCredential DeserializeLengthDelimited(Stream stream)
        {
            var instance = new PlayerCredential();
            PlayerCredential.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static PlayerCredential DeserializeLengthDelimited(Stream stream, PlayerCredential instance)
        {
            // The prefix gives the body length, and adding the current position turns it into an
            // absolute end: for example, a length of 4 read with the stream at position 10 gives a
            // limit of 14.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            // Stream.Position throws NotSupportedException on a stream that can't seek, so this
            // reader needs a seekable stream.
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly at the limit ends the message; being past it means a value ran
                // beyond the declared length, which is reported as an error.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Unlike in the whole-stream reader, running out of input before the limit is an
                // error here, since the prefix promised more bytes.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.PlayerId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 16:
                        instance.ServerId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    default:
                        // Unknown fields are skipped inside the limit, so the position check above
                        // still catches a skip that overruns it.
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
            return PlayerCredential.SerializeToBytes(this);
        }

        /// <summary>
        /// Every field is written, even when it is zero.
        /// </summary>
        public static void Serialize(Stream stream, PlayerCredential instance)
        {
            // PlayerId 0 and ServerId 0 still give the four bytes 08 00 10 00.
            stream.WriteByte(8);
            // A uint varint takes one to five bytes; uint.MaxValue writes FF FF FF FF 0F.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.PlayerId);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.ServerId);
        }

        public static byte[] SerializeToBytes(PlayerCredential instance)
        {
            using (var ms = new MemoryStream())
            {
                PlayerCredential.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
