/// <summary>
/// What a collection objective counts: a piece id, colour, flag or group (a pair of them for combos), a hidden
/// object or a tile layer; -1 and None leave a target unset, and none set counts everything.
/// </summary>
public class BalancingCollectTargetVO
{
	public int TargetPieceId { get; set; } = -1;
	public int TargetPieceId2 { get; set; } = -1;
	public PieceColorEnum TargetPieceColor { get; set; } = PieceColorEnum.None;
	public PieceColorEnum TargetPieceColor2 { get; set; } = PieceColorEnum.None;
	public PieceFlagEnum TargetPieceFlag { get; set; } = PieceFlagEnum.None;
	public PieceGroupEnum TargetPieceGroup { get; set; } = PieceGroupEnum.None;
	public PieceGroupEnum TargetPieceGroup2 { get; set; } = PieceGroupEnum.None;
	public int TargetHiddenObjectId { get; set; } = -1;
	public BoardHiddenObjectTypeEnum TargetHiddenObjectType { get; set; } = BoardHiddenObjectTypeEnum.None;
	public int TargetTileLayerId { get; set; } = -1;
}
