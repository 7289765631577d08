/*
 * Reads and writes the fetch-public-player-info response in protobuf wire format, and holds only
 * the response header as field 1. The one-argument DeserializeLengthDelimited creates an instance
 * and fills it through the two-argument reader. That reader reads a length prefix and stops at the
 * end it gives. Serialize writes the header with a length prefix, using a pooled memory stream.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo
{
    /// <summary>
    /// The answer to fetching other players' public info: 1 Header. Only the nested readers and the writer that its callers use.
    /// </summary>
    public class FetchPublicPlayerInfoResponse
    {
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header { get; set; }

        public static FetchPublicPlayerInfoResponse DeserializeLengthDelimited(Stream stream)
        {
            var instance = new FetchPublicPlayerInfoResponse();
            FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The varint length prefix gives the end of the message, so other data may follow it.
        /// </summary>
        public static FetchPublicPlayerInfoResponse DeserializeLengthDelimited(Stream stream, FetchPublicPlayerInfoResponse instance)
        {
            // The prefix is the message's byte count, and adding the position after it gives the
            // absolute end; e.g. a prefix of 5 read up to position 3 sets the limit to 8.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    // Landing exactly on the limit ends the message; being beyond it means a field
                    // ran past the declared length.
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
                    // Key byte 10 is field 1 with wire type 2 (length-delimited), which is the
                    // header; when a header is already set, it is read into that existing object.
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    default:
                        // Other fields are skipped according to their wire type, so unknown fields
                        // are passed over; field 0 cannot come from a valid key.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        /// <summary>
        /// Header is written only when set.
        /// </summary>
        public static void Serialize(Stream stream, FetchPublicPlayerInfoResponse instance)
        {
            // The pooled stream lets the header be written first, so that its length can go out
            // before it; it is emptied before use and pushed back at the end.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header != null)
            {
                stream.WriteByte(10);
                memStream.SetLength(0);
                Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(memStream, instance.Header);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
                memStream.WriteTo(stream);
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }
    }
}
