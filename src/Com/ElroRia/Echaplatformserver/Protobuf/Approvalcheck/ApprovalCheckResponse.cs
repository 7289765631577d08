/*
 * Converts an approval check response to and from protocol buffer bytes: a required ResponseHeader
 * message, a customError enum and a UseApprovalServer flag. The three stream readers share one
 * loop that stores the known fields and skips the rest. They differ only in whether reading stops
 * at end of stream, after a varint length prefix or after a given byte count. Each reader first
 * sets customError to BUFFER_SLOT_1, so a message that omits it reads as 3 rather than 0. The
 * header is nested as its own length-prefixed message, read and written through ResponseHeader's
 * length-delimited methods.
 */
using SilentOrbit.ProtocolBuffers;
using System.IO;
using System.Collections.Generic;

namespace Com.Elroria.Echaplatformserver.Protobuf.Approvalcheck
{
    public class ApprovalCheckResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ApprovalCheckResponse()
        {
        }
        
        /// <summary>
        /// Required on write: Serialize throws when it is null.
        /// </summary>
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header { get; set; }
        public ApprovalCheckResponse.CustomError customError { get; set; }
        public bool UseApprovalServer { get; set; }

        
        /// <summary>
        /// No member has the value 0, so the readers' BUFFER_SLOT_1 default keeps an unset field on
        /// a declared value.
        /// </summary>
        public enum CustomError
        {
            BUFFER_SLOT_1 = 3,
            BUFFER_SLOT_2 = 4,
            BUFFER_SLOT_3 = 5,
            BUFFER_SLOT_4 = 6,
            BUFFER_SLOT_5 = 7,
            BUFFER_SLOT_6 = 8,
            BUFFER_SLOT_7 = 9,
        }
        
        /// <summary>
        /// Deserializes into this object. customError is reset to its default, but Header and
        /// UseApprovalServer keep their current values when the buffer omits them.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ApprovalCheckResponse.Deserialize(buffer, this);
        }
        
        public static ApprovalCheckResponse Deserialize(System.IO.Stream stream)
        {
            var instance = new ApprovalCheckResponse();
            ApprovalCheckResponse.Deserialize(stream, instance);
            return instance;
        }
        
        public static ApprovalCheckResponse DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new ApprovalCheckResponse();
            ApprovalCheckResponse.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static ApprovalCheckResponse DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new ApprovalCheckResponse();
            ApprovalCheckResponse.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static ApprovalCheckResponse Deserialize(byte[] buffer)
        {
            var instance = new ApprovalCheckResponse();
            using (var ms = new MemoryStream(buffer))
                ApprovalCheckResponse.Deserialize(ms, instance);
            return instance;
        }
        
        
        public static ApprovalCheckResponse Deserialize(byte[] buffer, ApprovalCheckResponse instance)
        {
            using (var ms = new MemoryStream(buffer))
                ApprovalCheckResponse.Deserialize(ms, instance);
            return instance;
        }
        
        
        /// <summary>
        /// Reads until ReadByte returns -1, so the stream must end where the message ends.
        /// </summary>
        public static ApprovalCheckResponse Deserialize(System.IO.Stream stream, ApprovalCheckResponse instance)
        {
            
            // Set default(s)
            instance.customError = ApprovalCheckResponse.CustomError.BUFFER_SLOT_1;
            // The default is set before the loop, so a field 2 found in the data overwrites it.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }

                
                // Single-byte keys: 10 is field 1 with the length-delimited wire type, and 16 and
                // 24 are fields 2 and 3 as varints. Other keys, and keys longer than one byte, go
                // to the default branch.
                switch (keyByte)
                {
                    
                    case 10:
                        // An existing header is filled in place, so repeated field 1 entries merge
                        // into one header instead of replacing it; a null header gets a new
                        // object.
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    case 16:
                        // Cast without a range check, so values outside 3 to 9 stay as unnamed
                        // enum values.
                        instance.customError = (ApprovalCheckResponse.CustomError)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 24:
                        instance.UseApprovalServer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    
                    default:
                        
                        
                        // Unknown fields are skipped by wire type, so data carrying extra fields
                        // still parses; field number 0 marks a corrupt stream.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            
            return instance;
        }
        public static ApprovalCheckResponse DeserializeLengthDelimited(System.IO.Stream stream, ApprovalCheckResponse instance)
        {
            // Set default(s)
            instance.customError = ApprovalCheckResponse.CustomError.BUFFER_SLOT_1;
            // The prefix counts the bytes after itself, so the end is the prefix value plus the
            // position after reading it. Example: a prefix of 9 read from position 0 leaves
            // Position at 1, so reading stops at 10.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message. A read that runs past it throws
                // instead of consuming the next message's bytes.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    else
                    {
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                    }
                }
                
                int keyByte = stream.ReadByte();
                // Running out of data inside the declared length is reported as truncation.
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }

                
                switch (keyByte)
                {
                    
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    case 16:
                        instance.customError = (ApprovalCheckResponse.CustomError)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 24:
                        instance.UseApprovalServer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
        public static ApprovalCheckResponse DeserializeLength(System.IO.Stream stream, int length, ApprovalCheckResponse instance)
        {
            // Set default(s)
            instance.customError = ApprovalCheckResponse.CustomError.BUFFER_SLOT_1;
            // length counts from the current position; a length of 0 yields an instance where only
            // the customError default has been set.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    else
                    {
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                    }
                }
                
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }

                
                switch (keyByte)
                {
                    
                    case 10:
                        if (instance.Header == null)
                            instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
                        else
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
                        break;
                    case 16:
                        instance.customError = (ApprovalCheckResponse.CustomError)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    case 24:
                        instance.UseApprovalServer = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
            return ApprovalCheckResponse.SerializeToBytes(this);
        }
        
        /// <summary>
        /// Writes all three fields every time, in field order, without skipping default values.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, ApprovalCheckResponse instance)
        {
            // memStream is a reusable scratch buffer taken from ProtocolParser.Stack and pushed
            // back at the end. It lets the header be serialized once so its length is known.
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.Header == null)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Header is required by the proto specification.");
            
            stream.WriteByte(10);
            // Clearing first matters, because the pooled buffer may still hold bytes from an
            // earlier use that would otherwise be counted and copied.
            memStream.SetLength(0);
            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(memStream, instance.Header);
            // The length prefix must come before the header bytes, hence the detour through
            // memStream. Example: a 5-byte header with customError 3 and UseApprovalServer false
            // gives 0A 05, then the five header bytes, then 10 03 18 00.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) memStream.Length);
            memStream.WriteTo(stream);
            
            
            
            stream.WriteByte(16);
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.customError);
            
            stream.WriteByte(24);
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.UseApprovalServer);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }
        
        
        /// <summary>
        /// Returns the message without a length prefix.
        /// </summary>
        public static byte[] SerializeToBytes(ApprovalCheckResponse instance)
        {
            using (var ms = new MemoryStream())
            {
                ApprovalCheckResponse.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Prefixes the message with its byte count as a varint, the format
        /// DeserializeLengthDelimited reads.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, ApprovalCheckResponse instance)
        {
            byte[] data = ApprovalCheckResponse.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}
