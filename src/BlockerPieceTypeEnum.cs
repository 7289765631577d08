/// <summary>
/// Kinds of blocker piece. None comes first, so it is the zero default.
/// </summary>
public enum BlockerPieceTypeEnum
{
	None,
	Stacked_Blocker,
	Stacked_Minimonster,
	Coloured_Stacked_Blocker,
	Replicating_Blocker,
	Dynamic_Blocker,
	Hole
}
