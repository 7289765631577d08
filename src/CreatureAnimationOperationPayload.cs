/// <summary>
/// Payload naming a creature animation target, with a duration given as a float step count.
/// </summary>
public class CreatureAnimationOperationPayload : IOperationPayload
{
	public CreatureAnimationOperationPayload (string targetName, float durationSteps)
    {
        TargetName = targetName;
        DurationSteps = durationSteps;
    }

    public string TargetName { get; set; }
    
    public float DurationSteps { get; set; }
}
