using System.Collections.Generic;
using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Finds the switch hint of the board as it stands, a combo first, else the best match, and sets it as the
/// board's hint (none when no switch makes a match or combo). A board with no hint, while the level still plays,
/// is shuffled (played as its own steps, the interaction disabled meanwhile) and its hint found again.
/// </summary>
public class CalculateSwitchHintCommand : Command
{
	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public IComboTestCalculator ComboTestCalculator { get; set; }

	[Inject]
	public IMatchTestCalculator MatchTestCalculator { get; set; }

	[Inject]
	public IMatchHintFactory MatchHintFactory { get; set; }

	[Inject]
	public IOperationStepCalculator OperationStepCalculator { get; set; }

	[Inject]
	public IShuffleCalculator ShuffleCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public PlayBoardOperationsSignal PlayBoardOperationsSignal { get; set; }

	public override void Execute()
	{
		CalculateHint();
		if (BoardDataModel.SwitchHintVo == null && BoardDataModel.CompleteResult == null
			&& BoardDataModel.MovesMade < BoardDataModel.MovesMax)
		{
			OperationStepCalculator.GenerateStep();
			ShuffleCalculator.ShuffleAsync(OperationStepCalculator.GetCurrentStep(), BoardDataModel.BoardVo,
				MatchTestCalculator, OnShuffled);
		}
	}

	private void OnShuffled(List<BoardOperationVO> operationList)
	{
		if (operationList.Count == 0)
		{
			return;
		}
		int step = OperationStepCalculator.GetCurrentStep();
		OperationStepCalculator.GenerateStep();
		operationList.Insert(0, BoardOperationFactory.ProduceSetBoardInteractionEnableStateOperation(step, false));
		operationList.Add(BoardOperationFactory.ProduceSetBoardInteractionEnableStateOperation(step + 1, true));
		PlayBoardOperationsSignal.Dispatch(operationList);
		CyleNor.Log("Board shuffled: " + (operationList.Count - 3) / 2 + " pieces moved", LogMessageType.BOARD);
		CalculateHint();
	}

	private void CalculateHint()
	{
		BoardVO board = BoardDataModel.BoardVo;
		ComboHintTestResult comboHint = ComboTestCalculator.TestComboHint(board);
		MatchHintTestResult matchHint = comboHint == null ? MatchTestCalculator.TestHintMatches(board,
			OperationStepCalculator.GetCurrentStep()) : null;
		BoardDataModel.SwitchHintVo = comboHint != null
			? MatchHintFactory.ProduceSwitchHintFromComboHintTestResult(comboHint)
			: matchHint != null ? MatchHintFactory.ProduceSwitchHintFromMatchHintTestResult(matchHint,
				GameStateModel.GetCompletedLevels().Count) : null;
		BoardSwitchHintVO hint = BoardDataModel.SwitchHintVo;
		CyleNor.Log(hint == null ? "No switch hint" : "Switch hint " + hint.Name + ": "
			+ hint.NeighbourPointToShapeMatch + " to " + hint.TargetSwitchPosition
			+ (hint.SpecialHint ? ", special" : ""), LogMessageType.BOARD);
	}
}
