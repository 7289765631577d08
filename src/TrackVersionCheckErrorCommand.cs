/*
 * Fills a version check error event after base population, setting its fixed EVENT_ID (5000), the
 * injected EVersionCheckEvent as EventType and the injected message string.
 */
using strange.extensions.command.impl;

public class TrackVersionCheckErrorCommand : BaseSplunkTrackingCommand<VersionCheckErrorEvent>
{
    [Inject]
    public EVersionCheckEvent VersionCheckEvent { get; set; }

    [Inject]
    public string Message { get; set; }

    public override void Populate(VersionCheckErrorEvent versionCheckErrorEvent)
    {
        base.Populate(versionCheckErrorEvent);

        versionCheckErrorEvent.EventId = VersionCheckErrorEvent.EVENT_ID;
        // Reports the enum's integer value, not its name.
        versionCheckErrorEvent.EventType = (int)VersionCheckEvent;
        versionCheckErrorEvent.ErrorMessage = Message;    
    }

    public override VersionCheckErrorEvent Create()
    {
        return new VersionCheckErrorEvent();
    }
}
