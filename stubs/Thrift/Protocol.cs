// Replacement for the synchronous Apache Thrift runtime that the generated tracking events and TCoreJsonProtocol call
// (the served ApacheThrift package has only an asynchronous API, and defines TBase and the other types src holds): the
// protocol base with its field, struct and container headers, Skip for unknown fields, the protocol exception, and the
// binary protocol (Thrift's standard wire format) to write and read events over a transport.
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public enum TType : byte
    {
        Stop = 0,
        Void = 1,
        Bool = 2,
        Byte = 3,
        Double = 4,
        I16 = 6,
        I32 = 8,
        I64 = 10,
        String = 11,
        Struct = 12,
        Map = 13,
        Set = 14,
        List = 15
    }

    public struct TField
    {
        public TField(string name, TType type, short id)
        {
            Name = name;
            Type = type;
            ID = id;
        }

        public string Name { get; set; }
        public TType Type { get; set; }
        public short ID { get; set; }
    }

    public struct TStruct
    {
        public TStruct(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public struct TMessage
    {
        public TMessage(string name, TMessageType type, int seqID)
        {
            Name = name;
            Type = type;
            SeqID = seqID;
        }

        public string Name { get; set; }
        public TMessageType Type { get; set; }
        public int SeqID { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TSet
    {
        public TSet(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TMap
    {
        public TMap(TType keyType, TType valueType, int count)
        {
            KeyType = keyType;
            ValueType = valueType;
            Count = count;
        }

        public TType KeyType { get; set; }
        public TType ValueType { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Derives straight from Exception in this stub, unlike Apache Thrift's TProtocolException,
    /// which derives from TException, so a handler that catches TException does not catch this one
    /// here; only three of the library's error codes are defined.
    /// </summary>
    public class TProtocolException : Exception
    {
        public const int INVALID_DATA = 1;
        public const int NEGATIVE_SIZE = 2;
        public const int BAD_VERSION = 4;

        public TProtocolException(int type) : this(type, "Thrift protocol error " + type)
        {
        }

        public TProtocolException(int type, string message) : base(message)
        {
            Type = type;
        }

        public int Type { get; private set; }
    }

    /// <summary>Writes and reads Thrift values over a transport; strings go as UTF-8 binary.</summary>
    public abstract class TProtocol
    {
        protected TTransport trans;

        protected TProtocol(TTransport trans)
        {
            this.trans = trans;
        }

        public abstract void WriteMessageBegin(TMessage message);
        public abstract void WriteMessageEnd();
        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteMapBegin(TMap map);
        public abstract void WriteMapEnd();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteSetBegin(TSet set);
        public abstract void WriteSetEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteByte(sbyte b);
        public abstract void WriteI16(short i16);
        public abstract void WriteI32(int i32);
        public abstract void WriteI64(long i64);
        public abstract void WriteDouble(double d);
        public abstract void WriteBinary(byte[] b);

        public virtual void WriteString(string s)
        {
            WriteBinary(Encoding.UTF8.GetBytes(s));
        }

        public abstract TMessage ReadMessageBegin();
        public abstract void ReadMessageEnd();
        public abstract TStruct ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract TSet ReadSetBegin();
        public abstract void ReadSetEnd();
        public abstract bool ReadBool();
        public abstract sbyte ReadByte();
        public abstract short ReadI16();
        public abstract int ReadI32();
        public abstract long ReadI64();
        public abstract double ReadDouble();
        public abstract byte[] ReadBinary();

        public virtual string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }
    }

    public static class TProtocolUtil
    {
        /// <summary>Reads past one value of the given type: a field the reader doesn't know, or of a type it doesn't expect.</summary>
        public static void Skip(TProtocol prot, TType type)
        {
            // Recurses into every nested struct, map, set and list with no depth limit in this
            // stub, unlike Apache Thrift, whose Skip counts nesting against the protocol's
            // recursion limit and throws a TProtocolException past it.
            switch (type)
            {
                case TType.Bool: prot.ReadBool(); break;
                case TType.Byte: prot.ReadByte(); break;
                case TType.I16: prot.ReadI16(); break;
                case TType.I32: prot.ReadI32(); break;
                case TType.I64: prot.ReadI64(); break;
                case TType.Double: prot.ReadDouble(); break;
                case TType.String: prot.ReadBinary(); break;
                case TType.Struct:
                    prot.ReadStructBegin();
                    for (TField field = prot.ReadFieldBegin(); field.Type != TType.Stop; field = prot.ReadFieldBegin())
                    {
                        Skip(prot, field.Type);
                        prot.ReadFieldEnd();
                    }
                    prot.ReadStructEnd();
                    break;
                case TType.Map:
                    TMap map = prot.ReadMapBegin();
                    for (int i = 0; i < map.Count; i++)
                    {
                        Skip(prot, map.KeyType);
                        Skip(prot, map.ValueType);
                    }
                    prot.ReadMapEnd();
                    break;
                case TType.Set:
                    TSet set = prot.ReadSetBegin();
                    for (int i = 0; i < set.Count; i++) Skip(prot, set.ElementType);
                    prot.ReadSetEnd();
                    break;
                case TType.List:
                    TList list = prot.ReadListBegin();
                    for (int i = 0; i < list.Count; i++) Skip(prot, list.ElementType);
                    prot.ReadListEnd();
                    break;
                default:
                    throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown type " + type);
            }
        }
    }

    /// <summary>
    /// Thrift's binary wire format: numbers big-endian, a field as its type byte and 16-bit id, a stop byte after the
    /// last field, binary and strings as a 32-bit length then the bytes, containers as their types and a 32-bit count,
    /// a message as the strict version word with its type, the name and the sequence id.
    /// </summary>
    public class TBinaryProtocol : TProtocol
    {
        private const uint Version1 = 0x80010000;
        private readonly byte[] buffer = new byte[8];

        /// <summary>
        /// Always writes the strict versioned message header and reads only that header in this
        /// stub, unlike Apache Thrift's TBinaryProtocol, which takes strictRead and strictWrite
        /// flags (false and true by default) and, with strictRead off, also reads the older header
        /// that begins with the name's length.
        /// </summary>
        public TBinaryProtocol(TTransport trans) : base(trans)
        {
        }

        public override void WriteMessageBegin(TMessage message)
        {
            WriteI32((int)(Version1 | (uint)message.Type));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }

        public override void WriteMessageEnd()
        {
        }

        public override void WriteStructBegin(TStruct struc)
        {
        }

        public override void WriteStructEnd()
        {
        }

        public override void WriteFieldBegin(TField field)
        {
            WriteByte((sbyte)field.Type);
            WriteI16(field.ID);
        }

        public override void WriteFieldEnd()
        {
        }

        public override void WriteFieldStop()
        {
            WriteByte((sbyte)TType.Stop);
        }

        public override void WriteMapBegin(TMap map)
        {
            WriteByte((sbyte)map.KeyType);
            WriteByte((sbyte)map.ValueType);
            WriteI32(map.Count);
        }

        public override void WriteMapEnd()
        {
        }

        public override void WriteListBegin(TList list)
        {
            WriteByte((sbyte)list.ElementType);
            WriteI32(list.Count);
        }

        public override void WriteListEnd()
        {
        }

        public override void WriteSetBegin(TSet set)
        {
            WriteByte((sbyte)set.ElementType);
            WriteI32(set.Count);
        }

        public override void WriteSetEnd()
        {
        }

        public override void WriteBool(bool b)
        {
            WriteByte(b ? (sbyte)1 : (sbyte)0);
        }

        public override void WriteByte(sbyte b)
        {
            WriteBigEndian((byte)b, 1);
        }

        public override void WriteI16(short i16)
        {
            WriteBigEndian(i16, 2);
        }

        public override void WriteI32(int i32)
        {
            WriteBigEndian(i32, 4);
        }

        public override void WriteI64(long i64)
        {
            WriteBigEndian(i64, 8);
        }

        public override void WriteDouble(double d)
        {
            WriteI64(BitConverter.DoubleToInt64Bits(d));
        }

        public override void WriteBinary(byte[] b)
        {
            WriteI32(b.Length);
            trans.Write(b, 0, b.Length);
        }

        public override TMessage ReadMessageBegin()
        {
            int version = ReadI32();
            if ((version & 0xffff0000) != Version1) throw new TProtocolException(TProtocolException.BAD_VERSION, "Bad version in ReadMessageBegin");
            return new TMessage(ReadString(), (TMessageType)(version & 0xff), ReadI32());
        }

        public override void ReadMessageEnd()
        {
        }

        public override TStruct ReadStructBegin()
        {
            return new TStruct();
        }

        public override void ReadStructEnd()
        {
        }

        public override TField ReadFieldBegin()
        {
            var type = (TType)ReadByte();
            return new TField(null, type, type == TType.Stop ? (short)0 : ReadI16());
        }

        public override void ReadFieldEnd()
        {
        }

        public override TMap ReadMapBegin()
        {
            var keyType = (TType)ReadByte();
            var valueType = (TType)ReadByte();
            return new TMap(keyType, valueType, ReadSize());
        }

        public override void ReadMapEnd()
        {
        }

        public override TList ReadListBegin()
        {
            var elementType = (TType)ReadByte();
            return new TList(elementType, ReadSize());
        }

        public override void ReadListEnd()
        {
        }

        public override TSet ReadSetBegin()
        {
            var elementType = (TType)ReadByte();
            return new TSet(elementType, ReadSize());
        }

        public override void ReadSetEnd()
        {
        }

        public override bool ReadBool()
        {
            return ReadByte() == 1;
        }

        public override sbyte ReadByte()
        {
            return (sbyte)ReadBigEndian(1);
        }

        public override short ReadI16()
        {
            return (short)ReadBigEndian(2);
        }

        public override int ReadI32()
        {
            return (int)ReadBigEndian(4);
        }

        public override long ReadI64()
        {
            return ReadBigEndian(8);
        }

        public override double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(ReadI64());
        }

        public override byte[] ReadBinary()
        {
            var bytes = new byte[ReadSize()];
            trans.ReadAll(bytes, 0, bytes.Length);
            return bytes;
        }

        private int ReadSize()
        {
            int size = ReadI32();
            if (size < 0) throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
            return size;
        }

        private void WriteBigEndian(long value, int count)
        {
            for (int i = 0; i < count; i++) buffer[i] = (byte)(value >> (8 * (count - 1 - i)));
            trans.Write(buffer, 0, count);
        }

        private long ReadBigEndian(int count)
        {
            trans.ReadAll(buffer, 0, count);
            long value = 0;
            for (int i = 0; i < count; i++) value = (value << 8) | buffer[i];
            // Sign-extends from the value's width.
            int shift = 64 - 8 * count;
            return (value << shift) >> shift;
        }
    }
}
