using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Finds the switch hint of the board as it stands, a combo first, else the best match, and sets it as the
/// board's hint (none when no switch makes a match or combo).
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

	public override void Execute()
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
