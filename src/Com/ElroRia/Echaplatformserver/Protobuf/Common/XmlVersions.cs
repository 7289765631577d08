/*
 * Converts the three version strings to and from protobuf bytes, each as a length-delimited field.
 * The two readers share one switch over the single-byte keys 10, 18 and 26, and differ only in
 * where they stop: at the end of the stream or at a varint length prefix. The readers assign only
 * the fields they meet and leave the rest of the given instance unchanged. ToObject and the byte[]
 * overload wrap the stream reader in a MemoryStream over the buffer.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
    /// <summary>
    /// The balancing versions the client holds: 1 Creatures, 2 LevelMap, 3 Monetization.
    /// </summary>
    public class XmlVersions : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public string CreaturesVersion { get; set; }
        public string LevelMapVersion { get; set; }
        public string MonetizationVersion { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Overwrites only the version strings present in the buffer and leaves the others on
            // this object as they were.
            return XmlVersions.Deserialize(buffer, this);
        }

        public static XmlVersions Deserialize(byte[] buffer, XmlVersions instance)
        {
            using (var ms = new MemoryStream(buffer))
                XmlVersions.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static XmlVersions Deserialize(Stream stream, XmlVersions instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key 10 is field 1 with wire type 2 (1 << 3 | 2): a varint length followed by
                    // that many bytes of string data.
                    case 10:
                        instance.CreaturesVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    // Key 18 is field 2, wire type 2.
                    case 18:
                        instance.LevelMapVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    // Key 26 is field 3, wire type 2; a repeat of any key replaces the string read
                    // earlier.
                    case 26:
                        instance.MonetizationVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Other keys are decoded, possibly over several bytes, and their values
                        // are skipped by wire type, so unknown fields do not stop the read.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static XmlVersions DeserializeLengthDelimited(Stream stream)
        {
            var instance = new XmlVersions();
            XmlVersions.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static XmlVersions DeserializeLengthDelimited(Stream stream, XmlVersions instance)
        {
            // Example: a prefix of 20 read with the stream then at position 3 gives a limit of 23,
            // and the last string must end exactly at 23.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // A string whose own length runs past the limit leaves Position beyond it, and
                // this throws rather than accepting bytes that belong to whatever follows.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Ending the stream before the limit is an error here, unlike in the unframed
                // reader.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        instance.CreaturesVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    case 18:
                        instance.LevelMapVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    case 26:
                        instance.MonetizationVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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
            return XmlVersions.SerializeToBytes(this);
        }

        /// <summary>
        /// CreaturesVersion, LevelMapVersion, MonetizationVersion are written only when set.
        /// </summary>
        public static void Serialize(Stream stream, XmlVersions instance)
        {
            // Leaving a null field out, rather than writing a value, keeps null apart from any set
            // string when the bytes are read back.
            if (instance.CreaturesVersion != null)
            {
                stream.WriteByte(10);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.CreaturesVersion);
            }
            if (instance.LevelMapVersion != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.LevelMapVersion);
            }
            if (instance.MonetizationVersion != null)
            {
                stream.WriteByte(26);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.MonetizationVersion);
            }
        }

        public static byte[] SerializeToBytes(XmlVersions instance)
        {
            using (var ms = new MemoryStream())
            {
                XmlVersions.Serialize(ms, instance);
                // ToArray returns just the written bytes.
                return ms.ToArray();
            }
        }
    }
}
