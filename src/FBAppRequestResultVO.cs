using System.Collections.Generic;

/// <summary>
/// The outcome of a Facebook app request: its id and recipients when sent, else the error or the cancel.
/// </summary>
public class FBAppRequestResultVO
{
	public string RequestId { get; set; }
	public List<string> To { get; set; }
	public string Error { get; set; }
	public bool Cancelled { get; set; }
}
