/*
 * Converts the heartbeat request to and from protobuf bytes; its one field is a RequestHeader
 * nested under key 10. Reading the outer message runs to the end of the stream, while the header
 * inside is bounded by its own length prefix. Writing builds the header in a pooled scratch stream
 * so that its length can go before it.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Com.Elroria.Echaplatformserver.Protobuf.Ping
{
    /// <summary>
    /// The heartbeat request: 1 Header.
    /// </summary>
    public class PingRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            // Fills this object, merging into any Header it already has.
            return PingRequest.Deserialize(buffer, this);
        }

        public static PingRequest Deserialize(byte[] buffer, PingRequest instance)
        {
            using (var ms = new MemoryStream(buffer))
                PingRequest.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static PingRequest Deserialize(Stream stream, PingRequest instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 10:
                        // A missing header is created; an existing one is filled in place, so a
                        // second header field in the stream updates the first instead of replacing
                        // it.
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    default:
                        // Other keys are decoded and their values skipped.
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
            return PingRequest.SerializeToBytes(this);
        }

        /// <summary>
        /// Header is written only when set.
        /// </summary>
        public static void Serialize(Stream stream, PingRequest instance)
        {
            // Taken from the library's shared pool and pushed back after the header has been
            // copied out.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                // Cleared first so leftover bytes from the pool's last user are not counted.
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(memStream, instance.Header);
                // The header's byte count goes before its bytes, which lets RequestHeader's
                // length-delimited reader stop at the header's end.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        public static byte[] SerializeToBytes(PingRequest instance)
        {
            using (var ms = new MemoryStream())
            {
                PingRequest.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
