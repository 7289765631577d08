/*
 * Converts an approval check request, made of a CurrentVersion number and a ClientEnvironment enum
 * value, to and from protocol buffer bytes. Every reader walks the stream one key byte at a time,
 * stores the two known fields and skips any other field with ProtocolParser.SkipKey. The readers
 * differ only in where they stop: at end of stream, after a varint length prefix, or after a given
 * byte count. The byte[] and parameterless overloads create or wrap their input and hand it to the
 * stream readers. Serialize writes both fields every time, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
using SilentOrbit.ProtocolBuffers;
using System.IO;
using System.Collections.Generic;

namespace Com.Elroria.Echaplatformserver.Protobuf.Approvalcheck
{
    public class ApprovalCheckRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ApprovalCheckRequest()
        {
        }
        
        public uint CurrentVersion { get; set; }
        public Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment ClientEnvironment { get; set; }
        
        /// <summary>
        /// Fills this object rather than a new one, so any field the buffer omits keeps the value
        /// this object already held.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ApprovalCheckRequest.Deserialize(buffer, this);
        }
        
        public static ApprovalCheckRequest Deserialize(System.IO.Stream stream)
        {
            var instance = new ApprovalCheckRequest();
            ApprovalCheckRequest.Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the message, in the form SerializeLengthDelimited
        /// writes.
        /// </summary>
        public static ApprovalCheckRequest DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new ApprovalCheckRequest();
            ApprovalCheckRequest.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads exactly length bytes from the current position; a length of 0 returns a new
        /// instance with both fields at their defaults.
        /// </summary>
        public static ApprovalCheckRequest DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new ApprovalCheckRequest();
            ApprovalCheckRequest.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static ApprovalCheckRequest Deserialize(byte[] buffer)
        {
            var instance = new ApprovalCheckRequest();
            using (var ms = new MemoryStream(buffer))
                ApprovalCheckRequest.Deserialize(ms, instance);
            return instance;
        }
        
        
        public static ApprovalCheckRequest Deserialize(byte[] buffer, ApprovalCheckRequest instance)
        {
            using (var ms = new MemoryStream(buffer))
                ApprovalCheckRequest.Deserialize(ms, instance);
            return instance;
        }
        
        
        /// <summary>
        /// Reads until ReadByte returns -1, so the stream must hold this message and nothing after
        /// it, or the following bytes are parsed as more fields. Nothing is reset first, so a
        /// reused instance keeps old values for fields the data omits, and a repeated field keeps
        /// the last value read.
        /// </summary>
        public static ApprovalCheckRequest Deserialize(System.IO.Stream stream, ApprovalCheckRequest instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }

                
                // A single-byte key is the field number shifted left three bits plus the wire
                // type: 8 is field 1 and 16 is field 2, both varints. A key with another wire
                // type, or one needing more than one byte, falls to the default branch.
                switch (keyByte)
                {
                    
                    case 8:
                        instance.CurrentVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 16:
                        // The varint is cast to the enum without a range check, so an unknown
                        // number is kept as an unnamed enum value.
                        instance.ClientEnvironment = (Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    
                    default:
                        
                        
                        // ReadKey finishes decoding the key from its first byte. Field number 0
                        // never occurs in valid data, so it is treated as a corrupt stream rather
                        // than skipped.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            
            return instance;
        }
        public static ApprovalCheckRequest DeserializeLengthDelimited(System.IO.Stream stream, ApprovalCheckRequest instance)
        {
            // The prefix counts the bytes after itself, so the end is measured from the position
            // after reading it. Example: a prefix of 4 read at position 10 leaves the stream at
            // 11, so limit is 15. Stream.Position must be readable here.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly on the limit ends the message. Passing it means a field ran
                // over the declared length, which throws instead of silently reading into the next
                // message.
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
                // End of stream before the limit means the data is truncated, unlike the plain
                // Deserialize, where end of stream ends the message.
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }

                
                switch (keyByte)
                {
                    
                    case 8:
                        instance.CurrentVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 16:
                        instance.ClientEnvironment = (Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        public static ApprovalCheckRequest DeserializeLength(System.IO.Stream stream, int length, ApprovalCheckRequest instance)
        {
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
                    
                    case 8:
                        instance.CurrentVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        break;
                    case 16:
                        instance.ClientEnvironment = (Com.Elroria.Echaplatformserver.Protobuf.Common.ClientEnvironment)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
            return ApprovalCheckRequest.SerializeToBytes(this);
        }
        
        /// <summary>
        /// Writes both fields even when they are zero, each as a key byte followed by a varint.
        /// Example: CurrentVersion 300 and an enum value of 1 give 08 AC 02 10 01.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, ApprovalCheckRequest instance)
        {
            MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            stream.WriteByte(8);
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.CurrentVersion);
            
            stream.WriteByte(16);
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.ClientEnvironment);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }
        
        
        /// <summary>
        /// The result has no length prefix; read it back with Deserialize(byte[]) or a byte-count
        /// reader.
        /// </summary>
        public static byte[] SerializeToBytes(ApprovalCheckRequest instance)
        {
            using (var ms = new MemoryStream())
            {
                ApprovalCheckRequest.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Serializes to a temporary array first, because the varint length must be written before
        /// the message bytes.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, ApprovalCheckRequest instance)
        {
            byte[] data = ApprovalCheckRequest.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}
