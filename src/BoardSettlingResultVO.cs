using System.Collections.Generic;

/// <summary>
/// One step of settling: the operations of the pieces that fell and spawned, whether any did, and whether
/// empty tiles wait for a lock to end.
/// </summary>
public class BoardSettlingResultVO
{
	public BoardSettlingResultVO()
	{
		OperationList = new List<BoardOperationVO>();
	}

	public List<BoardOperationVO> OperationList { get; private set; }
	public bool PiecesMoved { get; set; }
	public bool PiecesWaiting { get; set; }
}
