/*
 * Reads and writes the message-list response: a header in field 1 and any number of PuzzlerMessage
 * entries in field 2, each length-prefixed. Byte arrays and bare streams go to the stream reader,
 * which runs until end of stream. The length-prefixed reader first copies exactly the prefixed
 * bytes into a buffer, so it can sit inside a larger stream without tracking Position. ToObject
 * and ToBytes implement IProtoBuf on top of the static Deserialize and SerializeToBytes.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Getmessages
{
    /// <summary>
    /// The player's messages: 1 Header, 2 Messages (repeated).
    /// </summary>
    public class GetMessagesResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header { get; set; }
        /// <summary>
        /// Null on a new instance. Every Deserialize path sets it to a list, which stays empty when
        /// field 2 never appears.
        /// </summary>
        public List<Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessage> Messages { get; set; }

        /// <summary>
        /// Fills this instance from the buffer and returns it, so entries already present are kept.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return GetMessagesResponse.Deserialize(buffer, this);
        }

        public static GetMessagesResponse Deserialize(Stream stream)
        {
            var instance = new GetMessagesResponse();
            GetMessagesResponse.Deserialize(stream, instance);
            return instance;
        }

        public static GetMessagesResponse Deserialize(byte[] buffer, GetMessagesResponse instance)
        {
            using (var ms = new MemoryStream(buffer))
                GetMessagesResponse.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static GetMessagesResponse Deserialize(Stream stream, GetMessagesResponse instance)
        {
            // Existing entries are kept, so reading into an instance that was used before appends
            // to it.
            if (instance.Messages == null)
                instance.Messages = new List<Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessage>();
            while (true)
            {
                // Running out of bytes here is the normal end of the message, not an error.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    // Key byte 18 is field 2 with wire type 2. Each occurrence adds one entry, in
                    // stream order.
                    case 18:
                        instance.Messages.Add(Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessage.DeserializeLengthDelimited(stream));
                        break;
                    default:
                        // Unknown keys: a key that spans several bytes is completed, field 0
                        // throws, and the value is skipped by its wire type.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static GetMessagesResponse DeserializeLengthDelimited(Stream stream)
        {
            var instance = new GetMessagesResponse();
            GetMessagesResponse.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static GetMessagesResponse DeserializeLengthDelimited(Stream stream, GetMessagesResponse instance)
        {
            // The prefix gives the byte count, and ReadExactly throws EndOfStreamException if the
            // stream holds fewer bytes. The copied buffer then bounds the stream reader that
            // follows.
            var buffer = new byte[SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)];
            stream.ReadExactly(buffer);
            return GetMessagesResponse.Deserialize(buffer, instance);
        }

        public byte[] ToBytes()
        {
            return GetMessagesResponse.SerializeToBytes(this);
        }

        /// <summary>
        /// Numbers are always written; Header only when set.
        /// </summary>
        public static void Serialize(Stream stream, GetMessagesResponse instance)
        {
            // A pooled scratch stream, reused for the header and for every entry, then pushed back
            // at the end.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            // Each entry is framed as key, length, bytes. A PuzzlerMessage whose Type is 3 encodes
            // to 08 03, so its entry is 12 02 08 03. A null or empty list writes nothing.
            if (instance.Messages != null)
            {
                foreach (var item in instance.Messages)
                {
                    stream.WriteByte(18);
                    // Cleared for each entry so that the scratch stream holds only the current
                    // message when its length is taken.
                    memStream.SetLength(0);
                    Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter.PuzzlerMessage.Serialize(memStream, item);
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                    memStream.WriteTo(stream);
                }
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        /// <summary>
        /// Uses a fresh MemoryStream; the bytes carry no outer length prefix, which matches what
        /// Deserialize(byte[]) expects.
        /// </summary>
        public static byte[] SerializeToBytes(GetMessagesResponse instance)
        {
            using (var ms = new MemoryStream())
            {
                GetMessagesResponse.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
