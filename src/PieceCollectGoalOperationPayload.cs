/// <summary>
/// Payload tying a board piece to a collect-goal objective with a float duration in steps, stored
/// as public fields set by the constructor.
/// </summary>
public class PieceCollectGoalOperationPayload : IOperationPayload
{
    public BoardPieceVO piece;
    public BalancingCollectGoalObjectiveVO objective;
    public float durationSteps;

    public PieceCollectGoalOperationPayload(BoardPieceVO piece, BalancingCollectGoalObjectiveVO objective,
        float durationSteps)
    {
        this.piece = piece;
        this.objective = objective;
        this.durationSteps = durationSteps;
    }
}
