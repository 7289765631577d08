/*
 * Fills a startup loading event after base population, setting StartupLoadingEvent.EVENT_ID (66)
 * and the injected long delta time.
 */
using strange.extensions.command.impl;

class TrackStartupLoadingCommand : BaseSplunkTrackingCommand<StartupLoadingEvent>
{
    [Inject]
    public long DeltaTime { get; set; }

    public override void Populate(StartupLoadingEvent startupEvent)
    {
        base.Populate(startupEvent);

        startupEvent.EventId = StartupLoadingEvent.EVENT_ID;
        startupEvent.DeltaTime = DeltaTime;
    }

    public override StartupLoadingEvent Create()
    {
        return new StartupLoadingEvent();
    }
}
