using System.Collections.Generic;

/// <summary>
/// A failed connection to the game server (EventType: the error's sub-code), with its message and stack trace.
/// </summary>
public class NetworkConectionErrorEvent : BaseSplunkEvent
{
    public string ErrorMessage { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["errorMessage"] = ErrorMessage;
        return map;
    }
}
