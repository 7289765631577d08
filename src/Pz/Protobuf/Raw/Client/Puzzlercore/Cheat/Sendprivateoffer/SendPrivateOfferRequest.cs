/*
 * Holds a request that describes a private offer, with a required request header, two enum fields,
 * two 64-bit numbers and two strings, and converts it to and from protocol buffer wire format. The
 * three read loops share one switch that maps single-byte keys to fields 1 to 7. They differ only
 * in their stop condition: end of stream, a length prefix read from the stream, or a length the
 * caller supplies. Serialize writes the fields in field-number order. It requires Header, writes
 * every number field unconditionally, and skips null strings. Every byte-array and
 * length-delimited entry point goes through these same loops and Serialize.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

// ReSharper disable InconsistentNaming

namespace Pz.Protobuf.Raw.Client.Puzzlercore.Cheat.Sendprivateoffer
{
	public class SendPrivateOfferRequest : IProtoBuf
	{
		public SendPrivateOfferRequest()
		{
		}
		public Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader Header
		{ get; set; }

        /// <summary>
        /// Stored on the wire as a varint of the enum's numeric value. A number with no named
        /// member is kept as that raw number, not rejected.
        /// </summary>
        public CheatType CheatType { get; set; }

        public CheatValueType CheatValueType { get; set; }

        /// <summary>
        /// Read as an unsigned varint and cast to long, so negative values written as ten-byte
        /// sign-extended varints read back unchanged.
        /// </summary>
        public long Amount { get; set; }

        /// <summary>
        /// Null means absent. An empty string is written with a zero length and reads back as
        /// empty, not null.
        /// </summary>
        public string PackageName { get; set; }

        public string NonRevealCreature { get; set; }

        public long TimeConditionValue { get; set; }

		/// <summary>
		/// Deserializes into this object in place, so fields missing from the buffer keep their
		/// current values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static SendPrivateOfferRequest Deserialize(Stream stream)
		{
			var instance = new SendPrivateOfferRequest();
			Deserialize(stream, instance);
			return instance;
		}

		public static SendPrivateOfferRequest DeserializeLengthDelimited(Stream stream)
		{
			var instance = new SendPrivateOfferRequest();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static SendPrivateOfferRequest DeserializeLength(Stream stream, int length)
		{
			var instance = new SendPrivateOfferRequest();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static SendPrivateOfferRequest Deserialize(byte[] buffer)
		{
			var instance = new SendPrivateOfferRequest();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static SendPrivateOfferRequest Deserialize(byte[] buffer, SendPrivateOfferRequest instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte returns -1. A header missing from the stream is not an error here;
		/// only Serialize enforces it.
		/// </summary>
		public static SendPrivateOfferRequest Deserialize(Stream stream, SendPrivateOfferRequest instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1, length-delimited. If a header is already present, the
					// incoming bytes are merged into it.
					case 10:
						if (instance.Header == null)
						{
							instance.Header = Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream);
							continue;
						}
                            Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.DeserializeLengthDelimited(stream, instance.Header);
						continue;
                    // Keys 16, 24, 32 and 56 are fields 2, 3, 4 and 7 with wire type 0 (varint).
                    // For example, 24 = 3 << 3 | 0.
                    case 16:
                        instance.CheatType = (CheatType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.CheatValueType = (CheatValueType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.Amount = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Keys 42 and 50 are fields 5 and 6 with wire type 2, read as a
                    // length-prefixed UTF-8 string. For example, 42 = 5 << 3 | 2.
                    case 42:
                        instance.PackageName = ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.NonRevealCreature = ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                        instance.TimeConditionValue = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
				}

				// Keys whose first byte is not listed, such as field numbers above 15 or a listed
				// field sent with another wire type, are completed by ReadKey and then skipped.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static SendPrivateOfferRequest DeserializeLengthDelimited(Stream stream, SendPrivateOfferRequest instance)
		{
			// Limit = varint prefix + position after the prefix. For example, prefix 20 read when
			// Position becomes 3 makes the loop stop at 23.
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
                        instance.CheatType = (CheatType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.CheatValueType = (CheatValueType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.Amount = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.PackageName = ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.NonRevealCreature = ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                        instance.TimeConditionValue = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			// Landing beyond the limit means the last field crossed the message boundary, so the
			// result is rejected rather than returned.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static SendPrivateOfferRequest DeserializeLength(Stream stream, int length, SendPrivateOfferRequest instance)
		{
			// Uses the caller's length in place of a prefix. A length of 0 returns the instance
			// untouched.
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
                        instance.CheatType = (CheatType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.CheatValueType = (CheatValueType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.Amount = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.PackageName = ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.NonRevealCreature = ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                        instance.TimeConditionValue = (long)ProtocolParser.ReadUInt64(stream);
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

		/// <summary>
		/// Output order is fields 1 to 7. The varint fields are always emitted, so a default
		/// instance with a header still writes the keys 16, 24, 32 and 56, each followed by a zero.
		/// </summary>
		public static void Serialize(Stream stream, SendPrivateOfferRequest instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// A null header throws here, after the scratch stream has been popped but before any
			// byte is written to the output.
			if (instance.Header == null)
				throw new ProtocolBufferException("Header is required by the proto specification.");
			stream.WriteByte(10);
			// The scratch stream may still hold bytes from an earlier use, so it is emptied before
			// the header is written into it to measure its length.
			msField.SetLength(0);
			Com.Elroria.Echaplatformserver.Protobuf.Common.RequestHeader.Serialize(msField, instance.Header);
			uint msFieldLength = (uint)msField.Length;
			ProtocolParser.WriteUInt32(stream, msFieldLength);
			msField.WriteTo(stream);

            // Enum values are cast straight to ulong, so their numeric values go on the wire
            // unchanged.
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CheatType);
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CheatValueType);
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
            // The null checks make both strings optional. WriteBytes adds the length prefix before
            // the UTF-8 bytes.
            if (instance.PackageName != null)
            {
                stream.WriteByte(42);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PackageName));   
            }
            if (instance.NonRevealCreature != null)
            {
                stream.WriteByte(50);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NonRevealCreature));   
            }
            // Written even when it is 0, like Amount, because a long has no unset state.
            stream.WriteByte(56);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeConditionValue);
			// Returns the borrowed scratch stream so later and nested Serialize calls can reuse
			// it.
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(SendPrivateOfferRequest instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The message is built in full first, because the varint length prefix has to go ahead of
		/// its bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, SendPrivateOfferRequest instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
