using System.Collections.Generic;

/// <summary>
/// An event for Splunk: its id (SplunkEventEnum), a sub-type, and the fields Serialize gives.
/// </summary>
public class BaseSplunkEvent
{
    public int EventId { get; set; }
    public int EventType { get; set; }

    public virtual Dictionary<string, string> Serialize()
    {
        var map = new Dictionary<string, string>();
        map["eventId"] = EventId.ToString();
        map["eventType"] = EventType.ToString();
        return map;
    }

    /// <summary>
    /// Asked just before the event is sent; false drops it.
    /// </summary>
    public virtual bool CheckTrackingCondition()
    {
        return true;
    }

    /// <summary>
    /// The environments the event is sent in: all of them, unless an event names fewer.
    /// </summary>
    public virtual SplunkEnvironmentFilter EnvironmentFilter()
    {
        return SplunkEnvironmentFilter.Local | SplunkEnvironmentFilter.QATest | SplunkEnvironmentFilter.Stage
            | SplunkEnvironmentFilter.Production;
    }
}
