using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;

/// <summary>
/// Sends each event to the Splunk collector as Splunk's event collector takes it: one JSON object a line, the time in
/// seconds and the event's fields. The collector is a file of this machine (CollectorFile; by default splunk-events.log
/// in the persistent data folder), where the events land as they are sent.
/// </summary>
public class SplunkService : ISplunkService
{
    /// <summary>
    /// This build is the live one (the live server and asset bundles of EnvironmentConstants).
    /// </summary>
    private const SplunkEnvironmentFilter Environment = SplunkEnvironmentFilter.Production;

    public static string CollectorFile;

    private readonly Dictionary<string, Stopwatch> timers = new Dictionary<string, Stopwatch>();

    public void Track(BaseSplunkEvent logEvent)
    {
        if ((logEvent.EnvironmentFilter() & Environment) == 0 || !logEvent.CheckTrackingCondition())
        {
            return;
        }
        var sent = new Dictionary<string, object>();
        sent["time"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
        sent["event"] = logEvent.Serialize();
        string file = string.IsNullOrEmpty(CollectorFile)
            ? Path.Combine(Application.persistentDataPath, "splunk-events.log")
            : CollectorFile;
        File.AppendAllText(file, JSON.JsonEncode(sent) + "\n");
    }

    public void StartTrackingTimer(string name)
    {
        timers[name] = Stopwatch.StartNew();
    }

    /// <summary>
    /// The milliseconds since the timer of that name started, or 0 where none did.
    /// </summary>
    public long StopTrackingTimer(string name)
    {
        Stopwatch timer;
        if (!timers.TryGetValue(name, out timer))
        {
            return 0;
        }
        timers.Remove(name);
        return timer.ElapsedMilliseconds;
    }
}
