/*
 * Holds a request with an optional nested request header (field 1) and an integer offer id (field
 * 2), and converts it to and from protocol buffer wire format. Each public entry point funnels
 * into one of three read loops that differ only in where they stop: end of stream, a varint length
 * prefix read from the stream, or a length the caller passes in. Writing goes through Serialize,
 * which borrows a scratch stream from ProtocolParser.Stack to measure the nested header before
 * writing its length prefix.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

// ReSharper disable InconsistentNaming

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Cheat.Rejectprivateoffer
{
	public class RejectPrivateOfferRequest : IProtoBuf
	{
		public RejectPrivateOfferRequest()
		{
		}
		public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header
		{ get; set; }

        /// <summary>
        /// Carried on the wire as a varint. Writing casts to ulong and sign-extends, so -1 becomes
        /// ten bytes, and reading casts the 64-bit value back to int, which keeps the low 32 bits
        /// and returns -1 again.
        /// </summary>
        public int OfferId { get; set; }

		/// <summary>
		/// Reads into this existing object rather than a new one, so fields missing from the buffer
		/// keep their current values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static RejectPrivateOfferRequest Deserialize(Stream stream)
		{
			var instance = new RejectPrivateOfferRequest();
			Deserialize(stream, instance);
			return instance;
		}

		public static RejectPrivateOfferRequest DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RejectPrivateOfferRequest();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RejectPrivateOfferRequest DeserializeLength(Stream stream, int length)
		{
			var instance = new RejectPrivateOfferRequest();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RejectPrivateOfferRequest Deserialize(byte[] buffer)
		{
			var instance = new RejectPrivateOfferRequest();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RejectPrivateOfferRequest Deserialize(byte[] buffer, RejectPrivateOfferRequest instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Loops until ReadByte returns -1, so everything left in the stream is taken as one
		/// message, and an empty stream leaves the instance unchanged.
		/// </summary>
		public static RejectPrivateOfferRequest Deserialize(Stream stream, RejectPrivateOfferRequest instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1 with wire type 2 (1 << 3 | 2), a length-prefixed nested
					// message.
					case 10:
						// A second header field merges into the header already present instead of
						// replacing it.
						if (instance.Header == null)
						{
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
                    // Key 16 is field 2 with wire type 0 (2 << 3 | 0), a varint.
                    case 16:
                        instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
				}

				// Multi-byte keys and unknown fields arrive here. ReadKey finishes decoding the
				// key from its first byte, and SkipKey steps over the value so later fields are
				// still read.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RejectPrivateOfferRequest DeserializeLengthDelimited(Stream stream, RejectPrivateOfferRequest instance)
		{
			// The prefix is a varint byte count. For example, a prefix of 5 read when Position
			// becomes 1 gives a limit of 6, so the stream must support Position.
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
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
                    case 16:
                        instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			// Position can only pass the limit if the last field ran past the declared length, for
			// example a nested header longer than the bytes left.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static RejectPrivateOfferRequest DeserializeLength(Stream stream, int length, RejectPrivateOfferRequest instance)
		{
			// Same as the length-delimited loop, except the byte count comes from the caller and
			// no prefix is read.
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
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
                    case 16:
                        instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, RejectPrivateOfferRequest instance)
		{
			// The nested header has to be written to the scratch stream first, because its byte
			// length goes before its bytes on the wire. SetLength(0) clears whatever the previous
			// borrower left in it.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.Header != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(msField, instance.Header);
				uint msFieldLength = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, msFieldLength);
				msField.WriteTo(stream);
            }

            // Written even when it is 0, as the two bytes 16 and 0, because the property has no
            // unset state.
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.OfferId);
			// Hands the scratch stream back so later Serialize calls, including nested ones, can
			// reuse it.
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RejectPrivateOfferRequest instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes to an array first so the varint length prefix is known before any message
		/// bytes are written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, RejectPrivateOfferRequest instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
