using System.Collections.Generic;

/// <summary>
/// A switch that makes a match: the piece at NeighbourPointToShapeMatch goes to TargetSwitchPosition, completing
/// the match at MatchPointList.
/// </summary>
public class MatchHintTestResult
{
	public string ActivationEffectId { get; set; }
	public List<Point> MatchPointList { get; set; }
	public Point NeighbourPointToShapeMatch { get; set; }
	public Point TargetSwitchPosition { get; set; }
}
