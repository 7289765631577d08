/// <summary>
/// Four states of a Facebook connection: connect, success, failure and loading.
/// </summary>
public enum FacebookConnectionState
	{
		Connect,
		Success,
		Failure,
		Loading
	}
