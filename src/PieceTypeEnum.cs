/// <summary>
/// Used to identify the different types of pieces.
/// </summary>
public enum PieceTypeEnum
{
	/// <summary>
	/// The top-level kinds of piece.
	/// </summary>
	RegularPiece,

	Avatar,

    Crystal,

	PowerPiece,

    BlockerPiece,

    ObjectivePiece
}
