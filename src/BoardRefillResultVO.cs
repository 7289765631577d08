using System.Collections.Generic;

/// <summary>
/// One step of refill: the operations of the pieces spawned, and whether any were.
/// </summary>
public class BoardRefillResultVO
{
	public BoardRefillResultVO()
	{
		OperationList = new List<BoardOperationVO>();
	}

	public List<BoardOperationVO> OperationList { get; private set; }
	public bool PiecesSpawned { get; set; }
}
