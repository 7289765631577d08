/// <summary>
/// Pairs a gameplay event kind with error text for the gameplay tracking signal.
/// </summary>
public class GameEventVo
{
    public EGameEvent GameEvent;
    public string ErrrorMessage;

    public GameEventVo(EGameEvent gameEvent, string errrorMessage)
    {
        GameEvent = gameEvent;
        ErrrorMessage = errrorMessage;
    }
}
