using System.Collections.Generic;

/// <summary>
/// The pieces left in a piece stack, first on top.
/// </summary>
public class PieceStackStateVO
{
	public PieceStackStateVO(BalancingPieceStackVO stack)
	{
		Stack = stack;
		PieceIdList = new List<int>(stack.PieceIdList);
	}

	public BalancingPieceStackVO Stack { get; private set; }
	public List<int> PieceIdList { get; private set; }
}
