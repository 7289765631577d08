/*
 * Reads and writes one message-center entry that carries a single varint Type in field 1. The
 * stream reader runs until end of stream, while the length-delimited reader stops at the position
 * its prefix gives, so entries can be read from inside a list response. ToObject and ToBytes go
 * through the static methods. No scratch stream is needed because the only field is a varint.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter
{
    /// <summary>
    /// A message in the player's message center: 1 Type.
    /// </summary>
    public class PuzzlerMessage : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Stored as the enum but carried on the wire as an unsigned varint. Any number read back
        /// is cast as it is, with no range check.
        /// </summary>
        public Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessageType Type { get; set; }

        /// <summary>
        /// Fills this instance from a buffer that holds only this message, then returns it.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return PuzzlerMessage.Deserialize(buffer, this);
        }

        public static PuzzlerMessage Deserialize(byte[] buffer, PuzzlerMessage instance)
        {
            using (var ms = new MemoryStream(buffer))
                PuzzlerMessage.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PuzzlerMessage Deserialize(Stream stream, PuzzlerMessage instance)
        {
            // End of stream is the normal end here; a field that is not recognized is skipped, not
            // rejected.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // Key byte 8 is field 1 with wire type 0 (varint). The 64-bit value is
                        // cast straight to the enum, and a later occurrence overwrites an earlier
                        // one.
                        instance.Type = (Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessageType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

        public static PuzzlerMessage DeserializeLengthDelimited(Stream stream)
        {
            var instance = new PuzzlerMessage();
            PuzzlerMessage.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static PuzzlerMessage DeserializeLengthDelimited(Stream stream, PuzzlerMessage instance)
        {
            // The limit is absolute: a prefix of 2 read when Position is 7 makes 9 the end. This
            // is how one entry is told apart from the next inside a list.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                // End of stream before the limit means the entry is cut short, so this reader
                // throws, unlike the stream reader.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.Type = (Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessageType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        // Unknown keys are completed, checked against field 0 and skipped, so
                        // newer fields do not stop the read.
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
            return PuzzlerMessage.SerializeToBytes(this);
        }

        /// <summary>
        /// Every field is written, even when it is zero.
        /// </summary>
        public static void Serialize(Stream stream, PuzzlerMessage instance)
        {
            // Type is always written, so every serialized entry is at least two bytes; a Type of 3
            // gives 08 03.
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Type);
        }

        /// <summary>
        /// The result holds the message without a length prefix; a list writer adds the prefix
        /// itself.
        /// </summary>
        public static byte[] SerializeToBytes(PuzzlerMessage instance)
        {
            using (var ms = new MemoryStream())
            {
                PuzzlerMessage.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
