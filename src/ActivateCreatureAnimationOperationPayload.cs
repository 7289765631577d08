/// <summary>
/// Carries the board position of the creature whose animation an operation should start.
/// </summary>
public class ActivateCreatureAnimationOperationPayload : IOperationPayload
{
    public ActivateCreatureAnimationOperationPayload(BoardPositionVO targetPosition)
    {
        TargetPosition = targetPosition;
    }
    public BoardPositionVO TargetPosition { get; set; }
}
