/*
 * Converts an echo response message that carries no fields of its own between objects and protobuf
 * bytes. Every deserializer reads keys only to skip each field's value, so any content is consumed
 * and discarded, and the instance comes back unchanged. Serialize writes nothing, so ToBytes
 * yields an empty array and the length-delimited form is a single zero byte. The three
 * deserializers differ only in where they stop: at end of stream, after a varint length prefix, or
 * after a caller-given length.
 */
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;
namespace Pz.Protobuf.Raw.Client.Puzzlergame.Cheat.Responseecho
{
  public class ResponseEchoResponse : IProtoBuf
  {
    public ResponseEchoResponse()
    {
    }

    /// <summary>
    /// Returns this same object. There is nothing to fill, but the input is still read and checked
    /// for field number 0.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseEchoResponse.Deserialize(buffer, this);
    }

    public static ResponseEchoResponse Deserialize(Stream stream)
    {
      ResponseEchoResponse instance = new ResponseEchoResponse();
      ResponseEchoResponse.Deserialize(stream, instance);
      return instance;
    }

    public static ResponseEchoResponse DeserializeLengthDelimited(Stream stream)
    {
      ResponseEchoResponse instance = new ResponseEchoResponse();
      ResponseEchoResponse.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResponseEchoResponse DeserializeLength(Stream stream, int length)
    {
      ResponseEchoResponse instance = new ResponseEchoResponse();
      ResponseEchoResponse.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseEchoResponse Deserialize(byte[] buffer)
    {
      ResponseEchoResponse instance = new ResponseEchoResponse();
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseEchoResponse.Deserialize(memoryStream, instance);
      return instance;
    }

    public static ResponseEchoResponse Deserialize(byte[] buffer, ResponseEchoResponse instance)
    {
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseEchoResponse.Deserialize(memoryStream, instance);
      return instance;
    }

    /// <summary>
    /// Every field is unknown here. Each key is decoded and its value skipped by wire type, and
    /// reading stops at end of stream.
    /// </summary>
    public static ResponseEchoResponse Deserialize(Stream stream, ResponseEchoResponse instance)
    {
      int keyByte;
      while ((keyByte = stream.ReadByte()) != -1)
      {
        Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
        if (key.Field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    /// <summary>
    /// Reads the varint length prefix and skips fields until that many bytes have been read. A
    /// stream ending early raises EndOfStreamException.
    /// </summary>
    public static ResponseEchoResponse DeserializeLengthDelimited(Stream stream, ResponseEchoResponse instance)
    {
      long length = ProtocolParser.ReadUInt32(stream);
      long position = stream.Position;
      long limit = length + position;
      int keyByte;
      while (stream.Position < limit)
      {
        keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
        if (key.Field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        ProtocolParser.SkipKey(stream, key);
      }
      // Raised when a skipped field's encoded length runs past the prefixed size.
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Same skipping loop, with the end position computed from the caller's length instead of a
    /// prefix.
    /// </summary>
    public static ResponseEchoResponse DeserializeLength(Stream stream, int length, ResponseEchoResponse instance)
    {
      long position = stream.Position;
      long limit = length + position;
      int keyByte;
      while (stream.Position < limit)
      {
        keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
        if (key.Field == 0)
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        ProtocolParser.SkipKey(stream, key);
      }
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    public byte[] ToBytes()
    {
      return ResponseEchoResponse.SerializeToBytes(this);
    }

    /// <summary>
    /// No fields exist, so nothing is written. The scratch stream is taken and put straight back.
    /// </summary>
    public static void Serialize(Stream stream, ResponseEchoResponse instance)
    {
      MemoryStream memoryStream = ProtocolParser.Stack.Pop();
      ProtocolParser.Stack.Push(memoryStream);
    }

    public static byte[] SerializeToBytes(ResponseEchoResponse instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        ResponseEchoResponse.Serialize(memoryStream, instance);
        return memoryStream.ToArray();
      }
    }

    /// <summary>
    /// With an empty body, the output is the single varint byte 00, which
    /// DeserializeLengthDelimited reads back as an empty message.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseEchoResponse instance)
    {
      byte[] bytes = ResponseEchoResponse.SerializeToBytes(instance);
      uint value = (uint) bytes.Length;
      ProtocolParser.WriteUInt32(stream, value);
      stream.Write(bytes, 0, bytes.Length);
    }
  }
}
