/// <summary>
/// A locker attached to a piece, with the stack it comes from, if any.
/// </summary>
public class PieceAttachedLockerVO
{
	public BalancingPieceAttachedLockerVO BalancingVo { get; set; }
	public BalancingPieceStackVO Stack { get; set; }
	public int StackIndex { get; set; }
}
