public interface ISplunkService
{
    /// <summary>
    /// Track the given event with Splunk.
    /// </summary>
    /// <param name="logEvent">The event to track</param>
    void Track(BaseSplunkEvent logEvent);

    /// <summary>
    /// Start a timer.
    /// </summary>
    /// <param name="name">Name of the timer</param>
    void StartTrackingTimer(string name);

    /// <summary>
    /// Stop a timer and return elapsed milliseconds.
    /// </summary>
    /// <param name="name">Name of the timer</param>
    long StopTrackingTimer(string name);
}
