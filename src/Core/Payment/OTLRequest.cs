/*
 * Protocol-buffer message asking for the open transactions of one store. ToObject fills this
 * instance and returns it, and ToBytes writes it back.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Core.Payment
{
	/// <summary>
	/// The open-transaction-list request (OTL): 1 Store.
	/// </summary>
	public class OTLRequest : IOTLRequest
	{
		public string Store { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			using (var stream = new MemoryStream(buffer))
			{
				while (stream.Position < stream.Length)
				{
					// Any field other than 1 is skipped, so input with extra fields still parses.
					Key key = ProtocolParser.ReadKey((byte)stream.ReadByte(), stream);
					if (key.Field == 1) Store = ProtocolParser.ReadString(stream);
					else ProtocolParser.SkipKey(stream, key);
				}
			}
			return this;
		}

		public byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			{
				// With Store null the result is an empty byte array.
				if (Store != null)
				{
					stream.WriteByte(10);
					ProtocolParser.WriteString(stream, Store);
				}
				return stream.ToArray();
			}
		}
	}
}
