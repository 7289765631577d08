using strange.extensions.command.impl;

public class TrackFacebookLoginCommand : BaseSplunkTrackingCommand<FacebookLoginSplunkEvent>
{
    [Inject]
    public FacebookLoginVo FacebookLoginVo { get; set; }

    public override FacebookLoginSplunkEvent Create()
    {
        return new FacebookLoginSplunkEvent();
    }

    public override void Populate(FacebookLoginSplunkEvent loadingEvent)
    {
        base.Populate(loadingEvent);

        // Login events always use id 6500, apart from the 6000 used for request events.
        loadingEvent.EventId = 6500;

		loadingEvent.RequestType = FacebookLoginVo.RequestType;
		loadingEvent.ErrorMessage = FacebookLoginVo.ErrorMessage;
		loadingEvent.Cancelled = FacebookLoginVo.Cancelled;

		// Also writes the outcome to the local log under the Facebook category, so a failed or
		// cancelled login shows up on the device.
		com.elroria.cyleNor.CyleNor.Log ("FB SplungLogin: requestType:" + loadingEvent.RequestType
			+ ", errorMessage: " + loadingEvent.ErrorMessage +
			", cancelled: " + loadingEvent.Cancelled, com.elroria.cyleNor.LogMessageType.FACEBOOK);
    }
}
