using System.Collections.Generic;

/// <summary>
/// A step of the player's account (EventType: the account event), with its message.
/// </summary>
public class AccountSplunkEvent : BaseSplunkEvent
{
    public string ErrorMessage { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["errorMessage"] = ErrorMessage;
        return map;
    }
}
