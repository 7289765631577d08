/*
 * Works out the whole last hurray on the board model at once and plays it as operations. A first
 * step holds the move start and the conversions, and a second step holds the turn start and the
 * removal of each line piece. The batches go out through PlayBoardOperationsSignal in order: first
 * the conversion and removal list, then whatever the beat calculator passes back, then the
 * move-complete list.
 */
using System.Collections.Generic;
using com.elroria.cyleNor;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// The last hurray: each move left turns a regular piece into a line piece of its colour, rows and columns in
/// turn; then all of them go off, and the beat runs until the board rests. The moves are used up.
/// </summary>
public class ApplyLastHurrayCommand : Command
{
	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public IOperationStepCalculator OperationStepCalculator { get; set; }

	[Inject]
	public IBeatCalculator BeatCalculator { get; set; }

	[Inject]
	public IBeatProcessCalculator BeatProcessCalculator { get; set; }

	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public IBoardPieceFactory BoardPieceFactory { get; set; }

	[Inject]
	public PlayBoardOperationsSignal PlayBoardOperationsSignal { get; set; }

	public override void Execute()
	{
		BoardVO board = BoardDataModel.BoardVo;
		OperationStepCalculator.GenerateStep();
		int step = OperationStepCalculator.GetCurrentStep();
		var operationList = new List<BoardOperationVO>(BeatProcessCalculator.OnMoveStart<object>(step, board,
			MoveTypeEnum.LastHurray));
		operationList.Add(BoardOperationFactory.ProduceLastHurrayPowerPieceConversionStartedOperation(step));
		// Only switchable regular pieces can turn; a chosen piece leaves this list, so no piece
		// turns twice.
		List<BoardPieceVO> candidates = board.PieceList.FindAll(piece =>
			piece.BalancingPieceVo.PieceType == PieceTypeEnum.RegularPiece && piece.IsSwitchable());
		var linePieces = new List<BoardPieceVO>();
		// One conversion for each move left, ending early when no candidate remains: with
		// MovesMade 12 and MovesMax 15 three pieces turn, or only two if two candidates exist.
		for (int move = BoardDataModel.MovesMade; move < BoardDataModel.MovesMax && candidates.Count > 0; move++)
		{
			BoardPieceVO piece = candidates[Random.Range(0, candidates.Count)];
			candidates.Remove(piece);
			// Even counts give horizontal lines and odd counts vertical ones, so the first, third
			// and fifth pieces become horizontal lines.
			PowerPieceTypeEnum lineType = linePieces.Count % 2 == 0 ? PowerPieceTypeEnum.HorizontalLine
				: PowerPieceTypeEnum.VerticalLine;
			BoardPieceVO linePiece = BoardPieceFactory.ProducePiece(step,
				BoardBalancingModel.BalancingBoardDefinitions.Pieces.Find(
				balancingPiece => balancingPiece.PowerPieceType == lineType
					&& balancingPiece.Color == piece.BalancingPieceVo.Color), piece.Column, piece.Row, false);
			// The line piece takes the removed piece's column and row, and the added operation
			// names both pieces.
			board.RemovePiece(piece);
			board.AddPiece(linePiece);
			operationList.Add(BoardOperationFactory.ProduceGenericPieceAddedOperation(step, linePiece, piece,
				piece.Column, piece.Row, GenericPieceAddedContextEnum.ReplacedByLastHurray));
			linePieces.Add(linePiece);
		}
		// Moves are used up even when fewer pieces turned than there were moves left.
		BoardDataModel.MovesMade = BoardDataModel.MovesMax;
		operationList.Add(BoardOperationFactory.ProduceLastHurrayPowerPieceConversionCompleteOperation(step));

		OperationStepCalculator.GenerateStep();
		step = OperationStepCalculator.GetCurrentStep();
		operationList.Add(BoardOperationFactory.ProduceBoardTurnStartOperation(step));
		var commonEffectProcess = (CommonEffectProcess) EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common);
		foreach (BoardPieceVO linePiece in linePieces)
		{
			commonEffectProcess.RemovePiece(step, board, linePiece,
				new PieceEffectPayloadVO(PieceRemoveContextEnum.LastHurray, linePiece, 0), operationList);
		}
		// The beat calculator reports through the same dispatch, so its operations play after this
		// list.
		PlayBoardOperationsSignal.Dispatch(operationList);
		BeatCalculator.CalculateAsync(PlayBoardOperationsSignal.Dispatch);

		// The step is read again after the beat instead of reusing the turn's step, and the
		// turn-complete operation goes one step past it.
		step = OperationStepCalculator.GetCurrentStep();
		operationList = BeatProcessCalculator.OnMoveComplete<object>(step, board, MoveTypeEnum.LastHurray);
		operationList.Add(BoardOperationFactory.ProduceBoardTurnCompleteOperation(step + 1));
		PlayBoardOperationsSignal.Dispatch(operationList);
		CyleNor.Log("Last hurray: " + linePieces.Count + " moves left turned into line pieces", LogMessageType.BOARD);
	}
}
