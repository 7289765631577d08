/*
 * Version check error event that adds the error message to the base serialized map.
 */
using System.Collections.Generic;

public class VersionCheckErrorEvent : BaseSplunkEvent
{
    public const int EVENT_ID = 5000;
    public string ErrorMessage;

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["errorMessage"] = ErrorMessage;
        return map;
    }

    /// <summary>
    /// Combines the flags so the event is limited to the Stage and Production environments.
    /// </summary>
    public override SplunkEnvironmentFilter EnvironmentFilter()
    {
        return SplunkEnvironmentFilter.Stage | SplunkEnvironmentFilter.Production;
    }
}
