/// <summary>
/// A part of a collection goal: so many of the target collected by the action (matched, destroyed, …).
/// </summary>
public class BalancingCollectGoalObjectiveVO
{
	public CollectActionEnum CollectAction { get; set; }
	public int CollectAmount { get; set; }
	public BalancingCollectTargetVO CollectTarget { get; set; }
}
