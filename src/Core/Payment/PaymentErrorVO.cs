namespace Core.Payment
{
	/// <summary>
	/// Why a purchase failed: the store's or the server's error code and its message.
	/// </summary>
	public class PaymentErrorVO
	{
		public PaymentErrorVO(int errorCode, string errorMessage)
		{
			ErrorCode = errorCode;
			ErrorMessage = errorMessage;
		}

		public int ErrorCode { get; private set; }
		public string ErrorMessage { get; private set; }
	}
}
