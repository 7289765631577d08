/*
 * Protocol-buffer message for finishing a transaction. ToObject fills this same instance from
 * bytes and returns it; ToBytes writes back only the fields that are set.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Core.Payment
{
	/// <summary>
	/// The finish-transaction request (FTA): 1 Store, 2 TransactionId.
	/// </summary>
	public class FTARequest : IFTARequest
	{
		public string Store { get; set; }
		public string TransactionId { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			using (var stream = new MemoryStream(buffer))
			{
				while (stream.Position < stream.Length)
				{
					// ReadByte gives the key's first byte and ReadKey reads any bytes that follow
					// it; a field other than 1 or 2 is skipped rather than failing the parse.
					Key key = ProtocolParser.ReadKey((byte)stream.ReadByte(), stream);
					if (key.Field == 1) Store = ProtocolParser.ReadString(stream);
					else if (key.Field == 2) TransactionId = ProtocolParser.ReadString(stream);
					else ProtocolParser.SkipKey(stream, key);
				}
			}
			return this;
		}

		public byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			{
				if (Store != null)
				{
					// A key byte is the field number shifted left by three, ORed with wire type 2
					// for length-delimited data: 1 << 3 | 2 = 10 here, and 2 << 3 | 2 = 18 below.
					// A null property writes nothing at all.
					stream.WriteByte(10);
					ProtocolParser.WriteString(stream, Store);
				}
				if (TransactionId != null)
				{
					stream.WriteByte(18);
					ProtocolParser.WriteString(stream, TransactionId);
				}
				return stream.ToArray();
			}
		}
	}
}
