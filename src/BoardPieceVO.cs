/// <summary>
/// A piece on the board. X and Y are its place in the scene, Column and Row its tile.
/// </summary>
public class BoardPieceVO
{
	public BalancingPieceVO BalancingPieceVo { get; set; }
	public PieceFlagEnum Flag { get; set; }
	public int X { get; set; }
	public int Y { get; set; }
	public int Column { get; set; }
	public int Row { get; set; }
	public int CreatedAtStep { get; set; }
	public bool PredefinedOnLevel { get; set; }
	public PieceStackStateVO PieceStackState { get; set; }
	public bool PlaySpawnAnimation { get; set; }
	public PieceAttachedLockerVO AttachedLocker { get; private set; }

	public void AttachLocker(PieceAttachedLockerVO locker)
	{
		AttachedLocker = locker;
	}

	private static int _counter;

	/// <summary>
	/// Unique on the board: piece_1, piece_2, …
	/// </summary>
	public string Name { get; } = "piece_" + System.Threading.Interlocked.Increment(ref _counter);
	public int SwitchedOnStep { get; set; } = -1;
	public int LastHitStep { get; set; } = -1;
	public PieceProcessingStateVO ProcessingStateVo { get; } = new PieceProcessingStateVO();

	/// <summary>
	/// Effects reach a piece from the step after it was made, once a step.
	/// </summary>
	public bool IsEffectEnable(int step)
	{
		return CreatedAtStep < step && LastHitStep < step;
	}

	/// <summary>
	/// A piece the player can switch: one that falls and no locker holds.
	/// </summary>
	public bool IsSwitchable()
	{
		return BalancingPieceVo.AffectedByGravity && AttachedLocker == null;
	}

	public override string ToString()
	{
		return Name + " (" + BalancingPieceVo.Id + ") at " + Column + ", " + Row;
	}
}
