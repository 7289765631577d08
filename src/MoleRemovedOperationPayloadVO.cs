/// <summary>
/// Payload for a removed mole, holding its board piece and a board tile.
/// </summary>
public class MoleRemovedOperationPayloadVO : IOperationPayload
{
	public MoleRemovedOperationPayloadVO (BoardPieceVO pieceVo, BoardTileVO boardTileVo)
	{
		PieceVo = pieceVo;
		BoardTileVo = boardTileVo;
	}
	
	public BoardPieceVO PieceVo { get; set; }
	public BoardTileVO BoardTileVo { get; set; }
}
