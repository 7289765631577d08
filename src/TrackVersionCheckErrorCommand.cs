using strange.extensions.command.impl;

public class TrackVersionCheckErrorCommand : BaseSplunkTrackingCommand<VersionCheckErrorEvent>
{
    [Inject]
    public EVersionCheckEvent VersionCheckEvent { get; set; }

    [Inject]
    public string Message { get; set; }

    public override void Populate(VersionCheckErrorEvent startupEvent)
    {
        base.Populate(startupEvent);

        startupEvent.EventId = VersionCheckErrorEvent.EVENT_ID;
        // The enum's integer value is sent, so reordering the version check enum changes reported
        // types.
        startupEvent.EventType = (int)VersionCheckEvent;
        startupEvent.ErrorMessage = Message;    
    }

    public override VersionCheckErrorEvent Create()
    {
        return new VersionCheckErrorEvent();
    }
}
