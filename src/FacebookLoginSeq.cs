/*
 * Runs a Facebook login step by recording a start event, then asking the injected service to log
 * in with publish permissions.
 */
using UnityEngine;

public class FacebookLoginSeq : SequenceCommand {
    [Inject]
    public IFacebookLoginService FacebookLoginService { get; set; }

    [Inject]
    public TrackAccountSignal TrackAccountSignal { get; set; }

    protected override void ExecuteSequence () {
        // The start event is dispatched before the login call.
        TrackAccountSignal.Dispatch(new AccountEventVo(EAccountEvent.StartFacebookLoginSeq, "START_FACEBOOK_LOGIN_SEQUENCE"));
        FacebookLoginService.LoginWithPublishPermissions();
    }
}
