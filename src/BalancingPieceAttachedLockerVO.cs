/// <summary>
/// A locker that can be attached to a piece.
/// </summary>
public class BalancingPieceAttachedLockerVO
{
	public int Id { get; set; }
}
