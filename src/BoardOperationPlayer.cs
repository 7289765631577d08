using System.Collections.Generic;
using System.Linq;
using com.elroria.cyleNor;
using UnityEngine;

/// <summary>
/// The board's operation player, on the board context's object: it takes the operations dispatched with
/// PlayBoardOperationsSignal, lets the board's time run the steps, and plays each operation once its step is
/// shown, in the order of their activation times. Its part is the model's: the board's interaction state and
/// the turns (logged with what the turn removed and spawned). The pieces have no views of their own.
/// </summary>
public class BoardOperationPlayer : MonoBehaviour
{
	private readonly List<BoardOperationVO> _operations = new List<BoardOperationVO>();
	private int _removedPieces;
	private int _spawnedPieces;

	[Inject]
	public PlayBoardOperationsSignal PlayBoardOperationsSignal { get; set; }

	[Inject]
	public IOperationStepCalculator OperationStepCalculator { get; set; }

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[PostConstruct]
	public void PostConstruct()
	{
		PlayBoardOperationsSignal.AddListener(operationList => _operations.AddRange(operationList));
	}

	private void Update()
	{
		OperationStepCalculator.Update(Time.deltaTime);
		int activeStep = OperationStepCalculator.GetActiveStep();
		List<BoardOperationVO> due = _operations.Where(operation => operation.Step <= activeStep)
			.OrderBy(operation => operation.ActivationTime).ToList();
		_operations.RemoveAll(due.Contains);
		due.ForEach(Play);
	}

	private void Play(BoardOperationVO operation)
	{
		var payload = operation.OperationPayload as PieceOperationPayload;
		switch (operation.Type)
		{
			case BoardOperationTypeEnum.SetInteractionEnableState:
				BoardDataModel.InteractionEnabled = payload.Flag;
				break;
			case BoardOperationTypeEnum.PieceSwitch:
				if (!payload.Flag)
				{
					CyleNor.Log("Piece " + payload.PieceName + " switched to " + payload.Column + ", " + payload.Row
						+ " and back", LogMessageType.BOARD);
				}
				break;
			case BoardOperationTypeEnum.TurnStart:
				_removedPieces = 0;
				_spawnedPieces = 0;
				break;
			case BoardOperationTypeEnum.PieceRemoved:
				_removedPieces++;
				break;
			case BoardOperationTypeEnum.PieceSpawned:
				_spawnedPieces++;
				break;
			case BoardOperationTypeEnum.TurnComplete:
				CyleNor.Log("Turn complete: " + _removedPieces + " pieces removed, " + _spawnedPieces + " spawned, "
					+ BoardDataModel.BoardVo.ProcessingStateVo.CascadeCount + " cascades, move "
					+ BoardDataModel.MovesMade + " of " + BoardDataModel.MovesMax, LogMessageType.BOARD);
				break;
		}
	}
}
