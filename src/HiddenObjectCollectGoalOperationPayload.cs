/// <summary>
/// Payload tying a hidden object to a collect-goal objective, with a float duration in steps, all
/// set once by the constructor as public fields.
/// </summary>
public class HiddenObjectCollectGoalOperationPayload : IOperationPayload
{
    public BoardHiddenObjectVO HiddenObjectVO;
    public BalancingCollectGoalObjectiveVO Objective;
    public float DurationSteps;
    
    public HiddenObjectCollectGoalOperationPayload(BoardHiddenObjectVO hiddenObjectVO, BalancingCollectGoalObjectiveVO objective,
        float durationSteps)
    {
        HiddenObjectVO = hiddenObjectVO;
        Objective = objective;
        DurationSteps = durationSteps;
    }
}
