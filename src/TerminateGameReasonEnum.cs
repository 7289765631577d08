/// <summary>
/// A list of the different reasons the Game can be "terminated"
/// </summary>
public enum TerminateGameReasonEnum
{
    /// <summary>
    /// NoPossibleMatch ends the game when the board has no valid move.
    /// </summary>
    None,
    NoPossibleMatch
}
