/*
 * Builds a gameplay tracking event from the injected GameEventVo. GetEventId maps the event kind
 * to a sub-code from 4001 to 4007, which becomes EventType. EventId is fixed at 4000, and the
 * message joins the kind with the stored text.
 */
using strange.extensions.command.impl;

public class TrackGamePlayCommand : BaseSplunkTrackingCommand<GamePlayEvent>
{
    [Inject]
    public GameEventVo GameEventVo { get; set; }

    public override void Populate(GamePlayEvent gamePlayEvent)
    {
        base.Populate(gamePlayEvent);

        gamePlayEvent.EventType = GetEventId(GameEventVo.GameEvent);
        gamePlayEvent.EventId = 4000;
        // The enum prints by name, so PlayerCheated with text Level3 yields "PlayerCheated in
        // Level3".
        gamePlayEvent.ErrorMessage = GameEventVo.GameEvent + " in " + GameEventVo.ErrrorMessage;    
    }

    private int GetEventId(EGameEvent gameEvent)
    {
        // An event kind without a case below keeps 0, so it reports EventType 0.
        int eventId = 0;
        switch (gameEvent)
        {
            case EGameEvent.PlayerCheated:
                eventId = 4001;
                break;

            case EGameEvent.InvalidAction:
                eventId = 4002;
                break;

            case EGameEvent.InvalidCommand:
                eventId = 4003;
                break;

            case EGameEvent.InvalidCommandMessage:
                eventId = 4004;
                break;

            case EGameEvent.InvalidCreatureId:
                eventId = 4005;
                break;
            case EGameEvent.StartLevelDebug:
                eventId = 4006;
                break;
            case EGameEvent.FinishLevelDebug:
                eventId = 4007;
                break;
        }

        return eventId;
    }

    public override GamePlayEvent Create()
    {
        return new GamePlayEvent();
    }
}
