/*
 * Adds the login's request type, error text and cancel flag to the string map that the base event
 * serializes.
 */
using System.Collections.Generic;

/// <summary>
/// The outcome of a Facebook login request.
/// </summary>
public class FacebookLoginSplunkEvent : BaseSplunkEvent
{
    public FacebookLoginType RequestType { get; set; }
    public string ErrorMessage { get; set; }
    public bool Cancelled { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["requestType"] = RequestType.ToString();
        // ErrorMessage is stored as it is, so a null message becomes a null value in the map.
        map["errorMessage"] = ErrorMessage;
        map["cancelled"] = Cancelled.ToString();
        return map;
    }
}
