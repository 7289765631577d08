/*
 * Converts an echo message between objects and protobuf wire bytes. The message has a required
 * request header, a command code, and up to seven optional embedded responses. The deserializers
 * are static and fill a new or a caller-supplied instance: one reads to end of stream, one reads a
 * varint length prefix first, and one takes a length from the caller. The loops match each field
 * on its one-byte key and delegate embedded messages to their own types' length-delimited readers.
 * Serialize buffers each embedded message in a scratch stream borrowed from ProtocolParser.Stack,
 * so it can write that message's byte length before its body.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Autoregister;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Linkplatform;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Acceptplatformmessage;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Getmessages;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Sendplatformmessage;
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;
namespace Pz.Protobuf.Raw.Client.Puzzlergame.Cheat.Responseecho
{
  /// <summary>
  /// Each property maps to a protobuf field number: Header is 1, CommandCode is 2, and the seven
  /// response properties are 3 to 9 in declaration order.
  /// </summary>
  public class ResponseEchoRequest : IProtoBuf
  {
    public ResponseEchoRequest()
    {
    }

    /// <summary>
    /// Field 1. Serialize throws if it is null. Deserialize creates it on first sight and merges
    /// into it on later sight.
    /// </summary>
    public RequestHeader Header { get; set; }

    /// <summary>
    /// Field 2, a varint. Its default of 0 is still written, because Serialize emits this field
    /// unconditionally.
    /// </summary>
    public int CommandCode { get; set; }

    /// <summary>
    /// Fields 3 to 9 are optional. Null means absent, and Serialize skips a null field entirely.
    /// </summary>
    public AutoregisterResponse AutoRegisterResponse { get; set; }

    public FetchPublicPlayerInfoResponse FetchPlayerResponse { get; set; }

    public PushGameStateResponse PushGameStateResponse { get; set; }

    public LinkPlatformResponse LinkPlatformResponse { get; set; }

    public AcceptPlatformMessageResponse AcceptMessageResponse { get; set; }

    public GetMessagesResponse GetMessagesResponse { get; set; }

    public SendPlatformMessageResponse SendMessageResponse { get; set; }

    /// <summary>
    /// Reads the bytes into this same object rather than a fresh one. Fields already set are kept
    /// unless the buffer overwrites or merges into them, and the return value is this.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseEchoRequest.Deserialize(buffer, this);
    }

    /// <summary>
    /// Reads until the stream reports end, so the stream must hold exactly one message with nothing
    /// after it.
    /// </summary>
    public static ResponseEchoRequest Deserialize(Stream stream)
    {
      ResponseEchoRequest instance = new ResponseEchoRequest();
      ResponseEchoRequest.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count before the message body, as SerializeLengthDelimited writes.
    /// </summary>
    public static ResponseEchoRequest DeserializeLengthDelimited(Stream stream)
    {
      ResponseEchoRequest instance = new ResponseEchoRequest();
      ResponseEchoRequest.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller supplies the byte count and no prefix is read. The stream must support Position.
    /// </summary>
    public static ResponseEchoRequest DeserializeLength(Stream stream, int length)
    {
      ResponseEchoRequest instance = new ResponseEchoRequest();
      ResponseEchoRequest.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ResponseEchoRequest Deserialize(byte[] buffer)
    {
      ResponseEchoRequest instance = new ResponseEchoRequest();
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseEchoRequest.Deserialize(memoryStream, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the buffer in a MemoryStream and reads to its end. Values in the buffer are layered
    /// onto the given instance's existing values.
    /// </summary>
    public static ResponseEchoRequest Deserialize(byte[] buffer, ResponseEchoRequest instance)
    {
      using (MemoryStream memoryStream = new MemoryStream(buffer))
        ResponseEchoRequest.Deserialize(memoryStream, instance);
      return instance;
    }

    /// <summary>
    /// A key byte is (field &lt;&lt; 3) | wire type, so known single-byte keys can be matched
    /// directly. For example, 10 is field 1 with type 2 (length-delimited), and 16 is field 2 with
    /// type 0 (varint).
    /// </summary>
    public static ResponseEchoRequest Deserialize(Stream stream, ResponseEchoRequest instance)
    {
      int keyByte;
      // ReadByte returning -1 at a key position is the normal end of a top-level message, not an
      // error.
      while ((keyByte = stream.ReadByte()) != -1)
      {
        switch (keyByte)
        {
          case 10:
            // Protobuf merges repeated occurrences of an embedded message. A second field-1 entry
            // updates the existing Header instead of replacing it.
            if (instance.Header == null)
            {
              instance.Header = RequestHeader.DeserializeLengthDelimited(stream);
              continue;
            }
            RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
            continue;
          // The varint is read as 64 bits and cast to int, keeping the low 32 bits. A value
          // written from -1 as ten 0xFF-style bytes comes back as ulong max and casts back to -1.
          case 16:
            instance.CommandCode = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          // 26 = (3 << 3) | 2, and each later case adds 8 for the next field number: 34 is field
          // 4, 42 is 5, and so on up to 74 for field 9.
          case 26:
            if (instance.AutoRegisterResponse == null)
            {
              instance.AutoRegisterResponse = AutoregisterResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            AutoregisterResponse.DeserializeLengthDelimited(stream, instance.AutoRegisterResponse);
            continue;
          case 34:
            if (instance.FetchPlayerResponse == null)
            {
              instance.FetchPlayerResponse = FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream, instance.FetchPlayerResponse);
            continue;
          case 42:
            if (instance.PushGameStateResponse == null)
            {
              instance.PushGameStateResponse = PushGameStateResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            PushGameStateResponse.DeserializeLengthDelimited(stream, instance.PushGameStateResponse);
            continue;
          case 50:
            if (instance.LinkPlatformResponse == null)
            {
              instance.LinkPlatformResponse = LinkPlatformResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            LinkPlatformResponse.DeserializeLengthDelimited(stream, instance.LinkPlatformResponse);
            continue;
          case 58:
            if (instance.AcceptMessageResponse == null)
            {
              instance.AcceptMessageResponse = AcceptPlatformMessageResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            AcceptPlatformMessageResponse.DeserializeLengthDelimited(stream, instance.AcceptMessageResponse);
            continue;
          case 66:
            if (instance.GetMessagesResponse == null)
            {
              instance.GetMessagesResponse = GetMessagesResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            GetMessagesResponse.DeserializeLengthDelimited(stream, instance.GetMessagesResponse);
            continue;
          case 74:
            if (instance.SendMessageResponse == null)
            {
              instance.SendMessageResponse = SendPlatformMessageResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            SendPlatformMessageResponse.DeserializeLengthDelimited(stream, instance.SendMessageResponse);
            continue;
          // Covers unknown fields, multi-byte keys for field numbers 16 and up, and known field
          // numbers arriving with an unexpected wire type. ReadKey finishes decoding the key from
          // this first byte.
          default:
            Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
            // A field number of 0 cannot occur in valid protobuf, so it signals corrupt or
            // misaligned input.
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            // Unknown fields are consumed and discarded, so they are lost if this object is
            // serialized again.
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static ResponseEchoRequest DeserializeLengthDelimited(Stream stream, ResponseEchoRequest instance)
    {
      // The prefix gives the body length in bytes. The end position is fixed before reading, so
      // embedded readers cannot extend it.
      long length = ProtocolParser.ReadUInt32(stream);
      long position = stream.Position;
      // For example, with a prefix of 12 read at position 3, position becomes 4 and the loop stops
      // at 16.
      long limit = length + position;
      int keyByte;
      while (stream.Position < limit)
      {
        keyByte = stream.ReadByte();
        switch (keyByte)
        {
          // Here end of stream is an error, because the prefix promised more bytes than the stream
          // holds.
          case -1:
            throw new EndOfStreamException();
          case 10:
            if (instance.Header == null)
            {
              instance.Header = RequestHeader.DeserializeLengthDelimited(stream);
              continue;
            }
            RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
            continue;
          case 16:
            instance.CommandCode = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            if (instance.AutoRegisterResponse == null)
            {
              instance.AutoRegisterResponse = AutoregisterResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            AutoregisterResponse.DeserializeLengthDelimited(stream, instance.AutoRegisterResponse);
            continue;
          case 34:
            if (instance.FetchPlayerResponse == null)
            {
              instance.FetchPlayerResponse = FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream, instance.FetchPlayerResponse);
            continue;
          case 42:
            if (instance.PushGameStateResponse == null)
            {
              instance.PushGameStateResponse = PushGameStateResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            PushGameStateResponse.DeserializeLengthDelimited(stream, instance.PushGameStateResponse);
            continue;
          case 50:
            if (instance.LinkPlatformResponse == null)
            {
              instance.LinkPlatformResponse = LinkPlatformResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            LinkPlatformResponse.DeserializeLengthDelimited(stream, instance.LinkPlatformResponse);
            continue;
          case 58:
            if (instance.AcceptMessageResponse == null)
            {
              instance.AcceptMessageResponse = AcceptPlatformMessageResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            AcceptPlatformMessageResponse.DeserializeLengthDelimited(stream, instance.AcceptMessageResponse);
            continue;
          case 66:
            if (instance.GetMessagesResponse == null)
            {
              instance.GetMessagesResponse = GetMessagesResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            GetMessagesResponse.DeserializeLengthDelimited(stream, instance.GetMessagesResponse);
            continue;
          case 74:
            if (instance.SendMessageResponse == null)
            {
              instance.SendMessageResponse = SendPlatformMessageResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            SendPlatformMessageResponse.DeserializeLengthDelimited(stream, instance.SendMessageResponse);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // A field that straddles the limit leaves Position beyond it, which means the prefix and the
      // body disagree.
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Same loop as the prefixed reader, but the length comes from the caller, for example when an
    /// outer reader already decoded it.
    /// </summary>
    public static ResponseEchoRequest DeserializeLength(Stream stream, int length, ResponseEchoRequest instance)
    {
      long position = stream.Position;
      long limit = length + position;
      int keyByte;
      while (stream.Position < limit)
      {
        keyByte = stream.ReadByte();
        switch (keyByte)
        {
          case -1:
            throw new EndOfStreamException();
          case 10:
            if (instance.Header == null)
            {
              instance.Header = RequestHeader.DeserializeLengthDelimited(stream);
              continue;
            }
            RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
            continue;
          case 16:
            instance.CommandCode = (int) ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            if (instance.AutoRegisterResponse == null)
            {
              instance.AutoRegisterResponse = AutoregisterResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            AutoregisterResponse.DeserializeLengthDelimited(stream, instance.AutoRegisterResponse);
            continue;
          case 34:
            if (instance.FetchPlayerResponse == null)
            {
              instance.FetchPlayerResponse = FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            FetchPublicPlayerInfoResponse.DeserializeLengthDelimited(stream, instance.FetchPlayerResponse);
            continue;
          case 42:
            if (instance.PushGameStateResponse == null)
            {
              instance.PushGameStateResponse = PushGameStateResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            PushGameStateResponse.DeserializeLengthDelimited(stream, instance.PushGameStateResponse);
            continue;
          case 50:
            if (instance.LinkPlatformResponse == null)
            {
              instance.LinkPlatformResponse = LinkPlatformResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            LinkPlatformResponse.DeserializeLengthDelimited(stream, instance.LinkPlatformResponse);
            continue;
          case 58:
            if (instance.AcceptMessageResponse == null)
            {
              instance.AcceptMessageResponse = AcceptPlatformMessageResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            AcceptPlatformMessageResponse.DeserializeLengthDelimited(stream, instance.AcceptMessageResponse);
            continue;
          case 66:
            if (instance.GetMessagesResponse == null)
            {
              instance.GetMessagesResponse = GetMessagesResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            GetMessagesResponse.DeserializeLengthDelimited(stream, instance.GetMessagesResponse);
            continue;
          case 74:
            if (instance.SendMessageResponse == null)
            {
              instance.SendMessageResponse = SendPlatformMessageResponse.DeserializeLengthDelimited(stream);
              continue;
            }
            SendPlatformMessageResponse.DeserializeLengthDelimited(stream, instance.SendMessageResponse);
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0)
              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // Catches a last field whose encoded length carried the read past the caller's length.
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Returns a new array holding the body only, with no length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return ResponseEchoRequest.SerializeToBytes(this);
    }

    /// <summary>
    /// Fields are written in field-number order. Each embedded message is serialized into the
    /// scratch stream first, because its length prefix must precede its bytes.
    /// </summary>
    public static void Serialize(Stream stream, ResponseEchoRequest instance)
    {
      // Borrows a reusable scratch stream from the shared parser pool. It is returned at the end
      // of the method.
      MemoryStream memoryStream1 = ProtocolParser.Stack.Pop();
      // The check runs before any byte is written to the output, so a missing header leaves the
      // target stream untouched.
      if (instance.Header == null)
        throw new ProtocolBufferException("Header is required by the proto specification.");
      stream.WriteByte(10);
      // Truncating to zero clears whatever the previous user of the stream left in it, so each
      // embedded message is measured alone.
      memoryStream1.SetLength(0L);
      RequestHeader.Serialize(memoryStream1, instance.Header);
      // The embedded length is written as a varint. A 5-byte header produces 0A 05 followed by the
      // five bytes.
      uint headerLength = (uint) memoryStream1.Length;
      ProtocolParser.WriteUInt32(stream, headerLength);
      memoryStream1.WriteTo(stream);
      // Key 16 is field 2 as a varint. Casting a negative int to ulong sign-extends it, so
      // negatives take ten bytes on the wire.
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong) instance.CommandCode);
      // Each optional field reuses the same scratch stream in turn. SetLength(0) before each use
      // keeps the bodies from running together.
      if (instance.AutoRegisterResponse != null)
      {
        stream.WriteByte(26);
        memoryStream1.SetLength(0L);
        AutoregisterResponse.Serialize(memoryStream1, instance.AutoRegisterResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      if (instance.FetchPlayerResponse != null)
      {
        stream.WriteByte(34);
        memoryStream1.SetLength(0L);
        FetchPublicPlayerInfoResponse.Serialize(memoryStream1, instance.FetchPlayerResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      if (instance.PushGameStateResponse != null)
      {
        stream.WriteByte(42);
        memoryStream1.SetLength(0L);
        PushGameStateResponse.Serialize(memoryStream1, instance.PushGameStateResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      if (instance.LinkPlatformResponse != null)
      {
        stream.WriteByte(50);
        memoryStream1.SetLength(0L);
        LinkPlatformResponse.Serialize(memoryStream1, instance.LinkPlatformResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      if (instance.AcceptMessageResponse != null)
      {
        stream.WriteByte(58);
        memoryStream1.SetLength(0L);
        AcceptPlatformMessageResponse.Serialize(memoryStream1, instance.AcceptMessageResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      if (instance.GetMessagesResponse != null)
      {
        stream.WriteByte(66);
        memoryStream1.SetLength(0L);
        GetMessagesResponse.Serialize(memoryStream1, instance.GetMessagesResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      if (instance.SendMessageResponse != null)
      {
        stream.WriteByte(74);
        memoryStream1.SetLength(0L);
        SendPlatformMessageResponse.Serialize(memoryStream1, instance.SendMessageResponse);
        uint length = (uint) memoryStream1.Length;
        ProtocolParser.WriteUInt32(stream, length);
        memoryStream1.WriteTo(stream);
      }
      // Returns the scratch stream to the pool for the next serializer.
      ProtocolParser.Stack.Push(memoryStream1);
    }

    /// <summary>
    /// Serializes into a fresh MemoryStream and copies out its contents.
    /// </summary>
    public static byte[] SerializeToBytes(ResponseEchoRequest instance)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        ResponseEchoRequest.Serialize(memoryStream, instance);
        return memoryStream.ToArray();
      }
    }

    /// <summary>
    /// Prefixes the body with its byte count as a varint, the format DeserializeLengthDelimited
    /// reads. A 5-byte body is written as 05 then the five bytes.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, ResponseEchoRequest instance)
    {
      byte[] bytes = ResponseEchoRequest.SerializeToBytes(instance);
      uint value = (uint) bytes.Length;
      ProtocolParser.WriteUInt32(stream, value);
      stream.Write(bytes, 0, bytes.Length);
    }
  }
}
