using System.Collections.Generic;

/// <summary>
/// A stack of pieces or lockers placed as one, first entry on top. Its id shares the range of piece and
/// locker ids.
/// </summary>
public class BalancingPieceStackVO
{
	public int Id { get; set; }
	public List<int> PieceIdList { get; set; }
}
