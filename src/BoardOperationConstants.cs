/// <summary>
/// Step offsets of operations.
/// </summary>
public static class BoardOperationConstants
{
	/// <summary>
	/// The bomb and line combo's animation starts this many steps after its pieces are removed.
	/// </summary>
	public const float BombPieceLinePieceComboAnimationStepPercentOffset = 0.5f;
}
