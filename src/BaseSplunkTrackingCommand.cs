using strange.extensions.command.impl;

/// <summary>
/// Tracks one Splunk event: Create makes it, Populate fills it from the values injected into the command, and the
/// Splunk service sends it.
/// </summary>
public abstract class BaseSplunkTrackingCommand<T> : Command where T : BaseSplunkEvent
{
    [Inject]
    public ISplunkService SplunkService { get; set; }

    public override void Execute()
    {
        T splunkEvent = Create();
        Populate(splunkEvent);
        SplunkService.Track(splunkEvent);
    }

    public abstract T Create();

    public virtual void Populate(T splunkEvent)
    {
    }
}
