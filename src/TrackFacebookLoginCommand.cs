/*
 * Turns the injected FacebookLoginVo into a Facebook login tracking event with fixed EventId 6500.
 * It copies the request type, error message and cancelled flag, then logs the same values under
 * the Facebook log category.
 */
using strange.extensions.command.impl;

public class TrackFacebookLoginCommand : BaseSplunkTrackingCommand<FacebookLoginSplunkEvent>
{
    [Inject]
    public FacebookLoginVo FacebookLoginVo { get; set; }

    public override FacebookLoginSplunkEvent Create()
    {
        return new FacebookLoginSplunkEvent();
    }

    public override void Populate(FacebookLoginSplunkEvent facebookLoginEvent)
    {
        base.Populate(facebookLoginEvent);

        facebookLoginEvent.EventId = 6500;

		facebookLoginEvent.RequestType = FacebookLoginVo.RequestType;
		facebookLoginEvent.ErrorMessage = FacebookLoginVo.ErrorMessage;
		facebookLoginEvent.Cancelled = FacebookLoginVo.Cancelled;

		// Logging runs after the copy, so it shows the event's values; a null ErrorMessage
		// concatenates as empty text.
		com.elroria.cyleNor.CyleNor.Log ("FB SplungLogin: requestType:" + facebookLoginEvent.RequestType
			+ ", errorMessage: " + facebookLoginEvent.ErrorMessage +
			", cancelled: " + facebookLoginEvent.Cancelled, com.elroria.cyleNor.LogMessageType.FACEBOOK);
    }
}
