/*
 * Adds a Facebook request's type, duration and success flag to the string map that the base event
 * serializes.
 */
using System.Collections.Generic;

/// <summary>
/// The outcome and time of a Facebook request.
/// </summary>
public class FacebookRequestSplunkEvent : BaseSplunkEvent
{
    public FacebookRequestType RequestType { get; set; }
    public int RequestTime { get; set; }
    public bool Successful { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["requestType"] = RequestType.ToString();
        map["requestTime"] = RequestTime.ToString();
        // bool.ToString gives "True" or "False", with a capital first letter.
        map["successful"] = Successful.ToString();
        return map;
    }
}
