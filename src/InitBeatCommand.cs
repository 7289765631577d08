using strange.extensions.context.api;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// Readies the beat of the board just built: the steps start over, the combos of the gameplay definitions are
/// registered, the level's goals are set, the operation player goes on the board context's object, and the
/// first hint is calculated.
/// </summary>
public class InitBeatCommand : Command
{
	[Inject(ContextKeys.CONTEXT_VIEW)]
	public GameObject ContextView { get; set; }

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	[Inject]
	public BoardGoalDataModel BoardGoalDataModel { get; set; }

	[Inject]
	public IOperationStepCalculator OperationStepCalculator { get; set; }

	[Inject]
	public IComboTestCalculator ComboTestCalculator { get; set; }

	[Inject]
	public CalculateSwitchHintSignal CalculateSwitchHintSignal { get; set; }

	public override void Execute()
	{
		OperationStepCalculator.Reset(BoardAnimationConstants.StepDuration);
		if (!ComboTestCalculator.Initialized)
		{
			BoardBalancingModel.BalancingBoardDefinitions.Combos.ForEach(ComboTestCalculator.RegisterCombo);
			ComboTestCalculator.Initialized = true;
		}
		foreach (BalancingBoardGoalVO goal in BoardDataModel.BalancingBoard.BoardSettings.GoalSettings.Goals)
		{
			BoardGoalDataModel.GetLevelGoals().Add(new CollectBoardGoalVO { BalancingVo = goal });
		}
		injectionBinder.injector.Inject(ContextView.AddComponent<BoardOperationPlayer>());
		CalculateSwitchHintSignal.Dispatch(new SwitchHintSettingsVO("start"));
	}
}
