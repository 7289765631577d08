/// <summary>
/// One kind of piece from the gameplay definitions.
/// </summary>
public class BalancingPieceVO
{
	public int Id { get; set; }
	public PieceTypeEnum PieceType { get; set; }
	public PieceGroupEnum Group { get; set; }
	public PieceColorEnum Color { get; set; }
	public PowerPieceTypeEnum PowerPieceType { get; set; }
	public string Skin { get; set; }
	public bool Destructible { get; set; }
	public bool AffectedByGravity { get; set; }

	/// <summary>
	/// True only for the blocker type; group, color and power type play no part.
	/// </summary>
	public bool IsBlockerPiece()
	{
		return PieceType == PieceTypeEnum.BlockerPiece;
	}

	/// <summary>
	/// Tests the same single PieceType, so no piece is both an objective and a blocker.
	/// </summary>
	public bool IsObjectivePiece()
	{
		return PieceType == PieceTypeEnum.ObjectivePiece;
	}
}
