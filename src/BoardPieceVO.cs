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
}
