using System.Collections.Generic;
using System.Text.Json;

namespace Core.Payment
{
	/// <summary>
	/// Reads open transactions from JSON: one array of them, or one object a transaction.
	/// </summary>
	public static class OpenTransactionsParser
	{
		private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

		public static OpenTransactionVO[] Parse(string json)
		{
			return JsonSerializer.Deserialize<OpenTransactionVO[]>(json, Options);
		}

		public static OpenTransactionVO[] Parse(List<string> jsonPerTransaction)
		{
			var transactions = new OpenTransactionVO[jsonPerTransaction.Count];
			for(int i = 0; i < transactions.Length; i++)
			{
				transactions[i] = JsonSerializer.Deserialize<OpenTransactionVO>(jsonPerTransaction[i], Options);
			}
			return transactions;
		}
	}
}
