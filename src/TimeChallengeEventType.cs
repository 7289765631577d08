/// <summary>
/// Time challenge event type.
/// </summary>
public enum TimeChallengeEventType
{
    /// <summary>
    /// Steps of a time challenge, numbered from 1 in the order they occur.
    /// </summary>
    ChallengeReceived = 1,
    SendBerriesRequest = 2,
    SendBerriesSuccess = 3,
    SendBerriesError = 4,
    ChallengeComplete = 5,
    CompleteDialogShown = 6
}
