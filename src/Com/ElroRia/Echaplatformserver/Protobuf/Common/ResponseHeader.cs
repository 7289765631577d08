/*
 * Converts the response header to and from protobuf wire bytes, matching each field by its
 * one-byte key and skipping fields it does not know. One reader runs to the end of the stream and
 * the other stops at a varint length prefix, and both fill the instance they are given, so fields
 * absent from the input keep their earlier values. The writer emits both fields in field order.
 * The byte[] and ToObject entry points wrap the stream versions in a MemoryStream.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
    /// <summary>
    /// Sent at the head of every response: 1 Status, 2 ServerTime (seconds).
    /// </summary>
    public class ResponseHeader : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseHeader.GeneralStatus Status { get; set; }
        public uint ServerTime { get; set; }

        /// <summary>
        /// Read by casting the decoded number, so a value outside these four names still becomes a
        /// GeneralStatus, only without a name.
        /// </summary>
        public enum GeneralStatus
        {
            OK = 0,
            INVALID_SESSION_ID = 1,
            GENERAL_ERROR = 2,
            CUSTOM_ERROR = 3,
        }

        /// <summary>
        /// Fills this same object from the buffer and returns it.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ResponseHeader.Deserialize(buffer, this);
        }

        public static ResponseHeader Deserialize(byte[] buffer, ResponseHeader instance)
        {
            using (var ms = new MemoryStream(buffer))
                ResponseHeader.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static ResponseHeader Deserialize(Stream stream, ResponseHeader instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 8 is field 1 with wire type 0 (1 << 3 | 0), a varint; matching the key
                    // as one byte only works for field numbers 1 to 15.
                    case 8:
                        instance.Status = (ResponseHeader.GeneralStatus)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    // Key 16 is field 2 as a varint (2 << 3 | 0).
                    case 16:
                        instance.ServerTime = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    default:
                        // Any other key, which may span several bytes, is decoded from its first
                        // byte and what follows, and its value is skipped by wire type, so unknown
                        // fields are passed over instead of failing the read.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        // Field 0 is never valid in protobuf, so it means the reader has lost its
                        // place in the bytes.
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static ResponseHeader DeserializeLengthDelimited(Stream stream)
        {
            var instance = new ResponseHeader();
            ResponseHeader.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static ResponseHeader DeserializeLengthDelimited(Stream stream, ResponseHeader instance)
        {
            // Example: a prefix of 4 that ends at position 10 gives a limit of 14, and the loop
            // ends only when Position lands exactly on 14; the stream must support Position.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Overshooting the limit means a field's value ran past the message's declared
                // end, and this is reported instead of silently reading into the data that
                // follows.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Unlike the unframed reader, running out of bytes before the limit is an error.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.Status = (ResponseHeader.GeneralStatus)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.ServerTime = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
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
            return ResponseHeader.SerializeToBytes(this);
        }

        /// <summary>
        /// Every field is written, even when it is zero.
        /// </summary>
        public static void Serialize(Stream stream, ResponseHeader instance)
        {
            // A zero Status still goes out, as bytes 8 then 0.
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Status);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.ServerTime);
        }

        public static byte[] SerializeToBytes(ResponseHeader instance)
        {
            using (var ms = new MemoryStream())
            {
                ResponseHeader.Serialize(ms, instance);
                // ToArray returns only the bytes written, not the stream's whole internal buffer.
                return ms.ToArray();
            }
        }
    }
}
