namespace Core.Payment
{
	/// <summary>
	/// A purchase the server has verified and the store has not finished yet.
	/// </summary>
	public class OpenTransactionVO
	{
		public string OrderId { get; set; }
		public string ProductId { get; set; }
		public string PurchaseToken { get; set; }
	}
}
