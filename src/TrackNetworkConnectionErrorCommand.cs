/*
 * Builds a network connection error tracking event from an injected ConnectionError and an
 * injected stack trace string. EventId is fixed at 3000. GetSubErrorId maps the error code to a
 * value from 3001 to 3004, which becomes EventType, and the message joins the error text and the
 * stack trace.
 */
using Core.Net;
using strange.extensions.command.impl;

public class TrackNetworkConnectionErrorCommand : BaseSplunkTrackingCommand<NetworkConectionErrorEvent>
{
    [Inject]
    public ConnectionError ConnectionError { get; set; }

    [Inject]
    public string StackTrace { get; set; }

    public override void Populate(NetworkConectionErrorEvent conectionErrorEvent)
    {
        base.Populate(conectionErrorEvent);

        conectionErrorEvent.EventType = GetSubErrorId(ConnectionError);
        conectionErrorEvent.EventId = 3000;
        // The two parts are joined by one space, so a null stack trace leaves a trailing space.
        conectionErrorEvent.ErrorMessage = ConnectionError.message + " " + StackTrace;    
    }

    public override NetworkConectionErrorEvent Create()
    {
        return new NetworkConectionErrorEvent();
    }

    private int GetSubErrorId(ConnectionError connectionError)
    {
        // A code outside the four handled cases reports EventType 0.
        int id = 0;
        switch (connectionError.code)
        {
            case SocketConnectionErrors.INVALID_ENDPOINT:
                id = 3001;
                break;

            case SocketConnectionErrors.TIME_OUT:
                id = 3002;
                break;

            case SocketConnectionErrors.SOCKET_ERROR:
                id = 3003;
                break;

            case SocketConnectionErrors.NO_INTERNET:
                id = 3004;
                break;
        }

        return id;
    }
}
