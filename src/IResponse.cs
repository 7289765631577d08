/// <summary>
/// Responses are used to react to server responses.
/// The interface guarantees OnFail and OnSuccess functions.
/// </summary>
public interface IResponse {
	/// <summary>
	/// Action for when the server request has failed.
	/// </summary>
	void OnFail(string failReason = "");
	/// <summary>
	/// Action for when the server request has succeeded.
	/// </summary>
	void OnSuccess();
}
