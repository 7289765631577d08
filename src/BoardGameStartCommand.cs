using strange.extensions.command.impl;

/// <summary>
/// The board is ready: the game starts (the board processes' game start is played) and the board takes input.
/// </summary>
public class BoardGameStartCommand : Command
{
	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public IOperationStepCalculator OperationStepCalculator { get; set; }

	[Inject]
	public IBeatProcessCalculator BeatProcessCalculator { get; set; }

	[Inject]
	public PlayBoardOperationsSignal PlayBoardOperationsSignal { get; set; }

	public override void Execute()
	{
		PlayBoardOperationsSignal.Dispatch(BeatProcessCalculator.OnGameStart(OperationStepCalculator.GetCurrentStep(), BoardDataModel.BoardVo));
		BoardDataModel.InteractionEnabled = true;
	}
}
