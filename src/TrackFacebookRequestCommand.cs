/*
 * Builds a Facebook request tracking event from the injected TrackFacebookRequestVo after base
 * population. It uses the fixed EventId 6000 and copies the request type, request time and success
 * flag from the value object onto the event.
 */
using strange.extensions.command.impl;

public class TrackFacebookRequestCommand : BaseSplunkTrackingCommand<FacebookRequestSplunkEvent>
{
    [Inject]
    public TrackFacebookRequestVo TrackFacebookRequestVo { get; set; }

    public override FacebookRequestSplunkEvent Create()
    {
        return new FacebookRequestSplunkEvent();
    }

    public override void Populate(FacebookRequestSplunkEvent baseEvent)
    {
        base.Populate(baseEvent);

        baseEvent.EventId = 6000;

        baseEvent.RequestType = TrackFacebookRequestVo.RequestType;
		baseEvent.RequestTime = TrackFacebookRequestVo.RequestTime;
        baseEvent.Successful = TrackFacebookRequestVo.Successful;
    }
}
