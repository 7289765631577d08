/*
 * Builds the board for the level chosen on the map. It parses that level's board file, stores the
 * parsed data in the data model and the balancing model along with its move limit and a random
 * seed index, asks the board factory for the board, and logs what the board holds.
 */
using com.elroria.cyleNor;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// The board scene's first command: takes the level picked on the map, reads its board data and builds the board.
/// </summary>
public class BuildBoardCommand : Command
{
	[Inject]
	public ClientGameStateModel ClientGameStateModel { get; set; }

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public IBalancingBoardParser BalancingBoardParser { get; set; }

	[Inject]
	public IBoardFactory BoardFactory { get; set; }

	public override void Execute()
	{
		LevelMapLevelBalancingVO level = ClientGameStateModel.SelectedLevel;
		// The board file named by the level's balancing is parsed once, and the same object is
		// then shared by both models and the factory settings.
		BalancingBoardVO balancingBoard = BalancingBoardParser.Parse(level.BalancingLevelVo.BoardFileName);
		BoardDataModel.SelectedLevel = level;
		BoardDataModel.BalancingBoard = balancingBoard;
		BoardBalancingModel.BalancingBoard = balancingBoard;
		BoardDataModel.MovesMax = balancingBoard.BoardSettings.Moves;
		// With Unity's integer Random.Range the upper bound is exclusive, so the index is between
		// 0 and 999.
		BoardDataModel.CategorySeedIndex = Random.Range(0, 1000);

		BoardVO boardVo = BoardFactory.ProduceBoard(new BoardSettingsVO { BalancingBoardVo = balancingBoard });
		BoardDataModel.BoardVo = boardVo;
		// Each count is taken from the freshly built board, so this line reports the level's
		// starting state.
		CyleNor.Log("Board of level " + level.LevelOrdinal + " made from " + balancingBoard.FileName + ": " + boardVo.TileList.Count + " tiles, "
			+ boardVo.PieceList.Count + " pieces, " + boardVo.TileList.FindAll(tile => tile.TileLayer != null).Count + " tile layers, "
			+ boardVo.PieceList.FindAll(piece => piece.AttachedLocker != null).Count + " lockers, "
			+ boardVo.PieceList.FindAll(piece => piece.Flag != PieceFlagEnum.None).Count + " flags, " + BoardDataModel.MovesMax + " moves", LogMessageType.BOARD);
	}
}
