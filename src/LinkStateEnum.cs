/// <summary>
/// Link outcome with explicit codes: success 0, failure 1, awaiting response 2.
/// </summary>
public enum LinkStateEnum { 
		SUCCESS = 0,
		FAILURE = 1,
		EXPECTING_RESPONSE = 2
}
