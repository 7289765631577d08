/// <summary>
/// Factory which creates <see cref="PieceAttachedLockerVO"/>
/// </summary>
public class PieceAttachedLockerFactory : IPieceAttachedLockerFactory
{
	public PieceAttachedLockerFactory()
	{
	}

	/// <summary>
	/// Copies the three arguments into a new locker object without checking them, so a null stack
	/// is stored as given.
	/// </summary>
	public PieceAttachedLockerVO ProducePieceAttachedLocker(BalancingPieceAttachedLockerVO balancingPieceAttachedLocker, BalancingPieceStackVO stack, int stackIndex)
	{
		var pieceAttachedLockerVO = new PieceAttachedLockerVO()
		{
			BalancingVo = balancingPieceAttachedLocker,
			Stack = stack,
			StackIndex = stackIndex
		};
		return pieceAttachedLockerVO;
	}
}
