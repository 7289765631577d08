/*
 * Protocol-buffer message carrying the open transactions as raw JSON strings.
 * OpenTransactionsParser's list overload turns these into OpenTransactionVOs.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Core.Payment
{
	/// <summary>
	/// The open-transaction-list response (OTL): 1 Transactions, repeated, one JSON object a transaction.
	/// </summary>
	public class OTLResponse : IOTLResponse
	{
		/// <summary>
		/// The list starts empty, so a message without field 1 leaves zero transactions rather than
		/// null.
		/// </summary>
		public List<string> Transactions { get; set; } = new List<string>();

		public IProtoBuf ToObject(byte[] buffer)
		{
			using (var stream = new MemoryStream(buffer))
			{
				while (stream.Position < stream.Length)
				{
					Key key = ProtocolParser.ReadKey((byte)stream.ReadByte(), stream);
					// Entries are appended to what the list already holds, and nothing is cleared
					// first.
					if (key.Field == 1) Transactions.Add(ProtocolParser.ReadString(stream));
					else ProtocolParser.SkipKey(stream, key);
				}
			}
			return this;
		}

		public byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			{
				// A repeated field writes key 10 again before each string, one pair per
				// transaction.
				foreach (string item in Transactions)
				{
					stream.WriteByte(10);
					ProtocolParser.WriteString(stream, item);
				}
				return stream.ToArray();
			}
		}
	}
}
