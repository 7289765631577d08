/*
 * Holds a response whose only field is an optional nested response header (field 1), and reads and
 * writes it in protocol buffer wire format. The static Deserialize overloads create an instance or
 * fill a given one, then run one of three loops: one stops at end of stream, one at a length
 * prefix read from the stream, and one at a length the caller passes in. Keys other than the
 * header key are decoded in full and skipped. Serialize borrows a scratch stream from
 * ProtocolParser.Stack to size the header and then returns it.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

// ReSharper disable InconsistentNaming

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Cheat.Rejectprivateoffer
{
	public class RejectPrivateOfferResponse : IProtoBuf
	{
		public RejectPrivateOfferResponse()
		{
		}
		/// <summary>
		/// The only field this message carries. When it is null, the serialized message is empty.
		/// </summary>
		public Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader Header
		{ get; set; }

		/// <summary>
		/// Fills this instance in place, so a header already set is merged with the incoming one
		/// rather than replaced.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static RejectPrivateOfferResponse Deserialize(Stream stream)
		{
			var instance = new RejectPrivateOfferResponse();
			Deserialize(stream, instance);
			return instance;
		}

		public static RejectPrivateOfferResponse DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RejectPrivateOfferResponse();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RejectPrivateOfferResponse DeserializeLength(Stream stream, int length)
		{
			var instance = new RejectPrivateOfferResponse();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RejectPrivateOfferResponse Deserialize(byte[] buffer)
		{
			var instance = new RejectPrivateOfferResponse();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RejectPrivateOfferResponse Deserialize(byte[] buffer, RejectPrivateOfferResponse instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Stops at end of stream, so the caller must give it a stream that holds exactly one
		/// message.
		/// </summary>
		public static RejectPrivateOfferResponse Deserialize(Stream stream, RejectPrivateOfferResponse instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1, length-delimited. Inside, the header's own
					// DeserializeLengthDelimited reads that field's length prefix.
					case 10:
						if (instance.Header == null)
						{
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
				}

				// Any other key is first completed from its first byte, and only field number 0 is
				// rejected as corrupt; every other number is skipped.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RejectPrivateOfferResponse DeserializeLengthDelimited(Stream stream, RejectPrivateOfferResponse instance)
		{
			// The stored limit is an absolute position: prefix value plus the position just after
			// the prefix. For example, 300 is encoded as the bytes 0xAC 0x02.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						if (instance.Header == null)
						{
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			// Ending exactly on the limit is required, so a field that overruns the declared
			// length is an error rather than a silent misread.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static RejectPrivateOfferResponse DeserializeLength(Stream stream, int length, RejectPrivateOfferResponse instance)
		{
			// The caller supplies the byte count here, for messages whose length is known from
			// outside the stream.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						if (instance.Header == null)
						{
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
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
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RejectPrivateOfferResponse instance)
		{
			// Borrowed even when the header is null, so the pop and the push below must stay
			// paired.
			var msField = ProtocolParser.Stack.Pop();
			// A null header writes nothing, so the message serializes to zero bytes and reads back
			// with Header still null.
			if (instance.Header != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Com.Elroria.Echaplatformserver.Protobuf.Common.ResponseHeader.Serialize(msField, instance.Header);
				uint msFieldLength = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, msFieldLength);
				msField.WriteTo(stream);
            }

            ProtocolParser.Stack.Push(msField);
        }

		/// <summary>
		/// The MemoryStream grows as needed, and ToArray copies only the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(RejectPrivateOfferResponse instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Writes a varint byte count followed by the message, which matches what
		/// DeserializeLengthDelimited expects to read.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, RejectPrivateOfferResponse instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
