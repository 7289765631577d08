/// <summary>
/// A match to look for on the board: the shape and the effect it starts.
/// </summary>
public class MatchTestBase
{
	public BalancingDefinitionsShapeVO Shape { get; set; }
	public string ActivationEffectId { get; set; }
}
