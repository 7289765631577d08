/*
 * Tracking event that adds the startup delta time to the base class's serialized map under the key
 * deltaTime, as text.
 */
using System.Collections.Generic;

class StartupLoadingEvent : OneOffSplunkEvent
{
    public const int EVENT_ID = 66;

    public long DeltaTime { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["deltaTime"] = DeltaTime.ToString();
        return map;
    }
}
