using System.Collections.Generic;

/// <summary>
/// Builds a board from its settings: the tiles, the layers on them, then the pieces, their flags and their
/// attached lockers, over the whole board. Sets the metrics of the board in play.
/// </summary>
public class BoardFactory : IBoardFactory
{
	[Inject]
	public IBoardTileFactory BoardTileFactory { get; set; }

	[Inject]
	public IBoardTileLayerFactory BoardTileLayerFactory { get; set; }

	[Inject]
	public IBoardPieceFactory BoardPieceFactory { get; set; }

	public BoardVO ProduceBoard(BoardSettingsVO boardSettingsVo)
	{
		BalancingBoardVO balancingBoard = boardSettingsVo.BalancingBoardVo;
		BoardHelper.BoardMetrics = new BoardMetrics(balancingBoard.Width, balancingBoard.Height);
		var boardVo = new BoardVO { BalancingVo = balancingBoard, PieceList = new List<BoardPieceVO>() };

		boardVo.TileList = BoardTileFactory.ProduceTiles(boardVo, boardSettingsVo);
		foreach (BoardTileVO tileVo in boardVo.TileList)
		{
			if (tileVo.BalancingTilePropertiesVo != null && tileVo.BalancingTilePropertiesVo.RevealTile != null)
			{
				BoardTileLayerFactory.Produce(tileVo, tileVo.BalancingTilePropertiesVo);
			}
		}

		var boardArea = new BoardAreaVO { Right = balancingBoard.Width, Bottom = balancingBoard.Height };
		boardVo.PieceList.AddRange(BoardPieceFactory.ProducePieces(0, boardVo, boardSettingsVo, boardArea));
		BoardPieceFactory.ProduceFlags(0, boardVo, boardArea);
		BoardPieceFactory.ProducePieceAttachedLockers(0, boardVo, boardArea);
		return boardVo;
	}
}
