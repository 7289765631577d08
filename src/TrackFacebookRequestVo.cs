/// <summary>
/// Describes one Facebook request: its type, time, success flag and error message.
/// </summary>
public class TrackFacebookRequestVo 
{
	public TrackFacebookRequestVo()
    {
    }
    
	public FacebookRequestType RequestType { get; set; }
	public int RequestTime { get; set; }
    public bool Successful { get; set; }
	public string ErrorMessage { get; set; }
}
