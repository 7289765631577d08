/// <summary>
/// Carries a Facebook login outcome: request type, error text and whether it was cancelled.
/// </summary>
public class FacebookLoginVo
{
    public FacebookLoginVo()
    {
    }
    
	public FacebookLoginType RequestType { get; set; }
	public string ErrorMessage { get; set; }
	public bool Cancelled { get; set; }
}
