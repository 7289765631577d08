/*
 * A Thrift protocol that supports only writing a struct's scalar fields into a flat Hashtable,
 * which json() then encodes. A struct's Write calls WriteFieldBegin, which records the field in
 * activeField, and then a scalar write, which stores the value under that field's name. Begin, end
 * and stop markers for structs and fields do nothing. Message, container, 64-bit and binary writes
 * throw NotImplementedException, and so does every read method it overrides. The table keeps
 * growing across structs until clear() is called.
 */
using System;
using System.Collections;

using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace Core.Tracking
{
    public class TCoreJsonProtocol : TProtocol 
    {
        /// <summary>
        /// Set by WriteFieldBegin and read by each scalar write. It is never reset, so a scalar
        /// write always uses the most recently begun field's name.
        /// </summary>
        private TField activeField;
        /// <summary>
        /// Maps field name to boxed value. Hashtable.Add throws ArgumentException on a duplicate
        /// key, so writing a second struct with the same field names fails unless clear() runs in
        /// between.
        /// </summary>
        private Hashtable dict;
        
        /// <summary>
        /// The transport is passed only to the base class. Writes go to the in-memory table, never
        /// to the transport.
        /// </summary>
        public TCoreJsonProtocol(TTransport transport)
            : base(transport)
        {
            dict = new Hashtable();
        }
        
        public override void WriteMessageBegin(TMessage message)
        {
            throw new NotImplementedException();
        }

        public override void WriteMessageEnd()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// No nesting scope is opened, so a nested struct's fields land in the same flat table as
        /// its parent's, keyed by their own names.
        /// </summary>
        public override void WriteStructBegin(TStruct struc)
        {
        }

        public override void WriteStructEnd()
        {
        }

        public override void WriteFieldBegin(TField field)
        {
            // Only the field's Name is used later; its id and type are ignored.
            activeField = field;
        }

        public override void WriteFieldEnd()
        {
        }

        public override void WriteFieldStop()
        {
        }

        public override void WriteMapBegin(TMap map)
        {
            throw new NotImplementedException();
        }

        public override void WriteMapEnd()
        {
            throw new NotImplementedException();
        }

        public override void WriteListBegin(TList list)
        {
            throw new NotImplementedException();
        }

        public override void WriteListEnd()
        {
            throw new NotImplementedException();
        }

        public override void WriteSetBegin(TSet set)
        {
            throw new NotImplementedException();
        }

        public override void WriteSetEnd()
        {
            throw new NotImplementedException();
        }

        public override void WriteString(string s)
        {
            // Values are keyed by name, not by field id, and each boxed value keeps its CLR type
            // (string, bool, sbyte, short, int or double) when it reaches the encoder.
            dict.Add(activeField.Name, s);
        }

        public override void WriteBool(bool b)
        {
            dict.Add(activeField.Name, b);
        }

        public override void WriteByte(sbyte b)
        {
            dict.Add(activeField.Name, b);
        }

        public override void WriteI16(short i16)
        {
            dict.Add(activeField.Name, i16);
        }

        public override void WriteI32(int i32)
        {
            dict.Add(activeField.Name, i32);
        }

        public override void WriteI64(long i64)
        {
            throw new NotImplementedException();
        }

        public override void WriteDouble(double d)
        {
            dict.Add(activeField.Name, d);
        }

        public override void WriteBinary(byte[] b)
        {
            throw new NotImplementedException();
        }

        public override TMessage ReadMessageBegin()
        {
            throw new NotImplementedException();
        }

        public override void ReadMessageEnd()
        {
            throw new NotImplementedException();
        }

        public override TStruct ReadStructBegin()
        {
            throw new NotImplementedException();
        }

        public override void ReadStructEnd()
        {
            throw new NotImplementedException();
        }

        public override TField ReadFieldBegin()
        {
            throw new NotImplementedException();
        }

        public override void ReadFieldEnd()
        {
            throw new NotImplementedException();
        }

        public override TMap ReadMapBegin()
        {
            throw new NotImplementedException();
        }

        public override void ReadMapEnd()
        {
            throw new NotImplementedException();
        }

        public override TList ReadListBegin()
        {
            throw new NotImplementedException();
        }

        public override void ReadListEnd()
        {
            throw new NotImplementedException();
        }

        public override TSet ReadSetBegin()
        {
            throw new NotImplementedException();
        }

        public override void ReadSetEnd()
        {
            throw new NotImplementedException();
        }

        public override bool ReadBool()
        {
            throw new NotImplementedException();
        }

        public override sbyte ReadByte()
        {
            throw new NotImplementedException();
        }

        public override short ReadI16()
        {
            throw new NotImplementedException();
        }

        public override int ReadI32()
        {
            throw new NotImplementedException();
        }

        public override long ReadI64()
        {
            throw new NotImplementedException();
        }

        public override double ReadDouble()
        {
            throw new NotImplementedException();
        }

        public override byte[] ReadBinary()
        {
            throw new NotImplementedException();
        }

        public string json()
        {
            // Encodes every entry added since the last clear(), including those from all structs
            // written in between.
            return JSON.JsonEncode(dict);
        }

        public void clear()
        {
            dict.Clear();
        }
    }
}
