using System.Collections.Generic;

/// <summary>
/// A match standing on the board: the matcher's shape at a place, its pieces and the effect it starts.
/// </summary>
public class MatchTestResultBase
{
	public int Step { get; set; }
	public MatchTestBase Matcher { get; set; }
	public string ActivationEffectId { get; set; }
	public List<BoardPieceVO> PieceList { get; set; }
	public List<Point> MatchPointList { get; set; }
}
