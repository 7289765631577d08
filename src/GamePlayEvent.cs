using System.Collections.Generic;

/// <summary>
/// A gameplay anomaly (EventType: its sub-code), with its message.
/// </summary>
public class GamePlayEvent : BaseSplunkEvent
{
    public string ErrorMessage { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["errorMessage"] = ErrorMessage;
        return map;
    }
}
