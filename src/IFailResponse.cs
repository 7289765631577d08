/// <summary>
/// Declares a failure callback whose reason string is optional.
/// </summary>
public interface IFailResponse
{
	void OnFail(string failReason = "");
}
