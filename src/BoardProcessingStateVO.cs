using System.Collections.Generic;

/// <summary>
/// The board's state while the beat runs: the cascade of the move, the pieces selected by effects, the tiles
/// locked against falling pieces, and the level's end (win floater shown, last hurray applied).
/// </summary>
public class BoardProcessingStateVO
{
	private readonly Dictionary<Point, int> _movementLocks = new Dictionary<Point, int>();

	public BoardProcessingStateVO()
	{
		PieceSelectionList = new List<PieceSelectionVO>();
	}

	public int CascadeCount { get; set; }
	public List<PieceSelectionVO> PieceSelectionList { get; private set; }
	public bool WinFloaterShown { get; set; }
	public bool LastHurrayApplied { get; set; }
	public int MoveMadeOnActivationOfLastHurray { get; set; }

	public void AddPieceSelection(PieceSelectionVO pieceSelection)
	{
		PieceSelectionList.Add(pieceSelection);
	}

	public void LockMovement(int column, int row, int untilStep)
	{
		_movementLocks[new Point(column, row)] = untilStep;
	}

	public bool IsMovementLocked(int column, int row, int step)
	{
		int untilStep;
		return _movementLocks.TryGetValue(new Point(column, row), out untilStep) && step < untilStep;
	}
}
