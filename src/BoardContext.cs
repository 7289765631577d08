/*
 * Sets up the board scene's dependency graph in mapBindings and starts it in Launch. Bindings go
 * in groups for the board data parsers, the board factories and fill calculators, the creature,
 * the beat and its effects, the tutorial and the level's end. Some singletons are resolved while
 * mapping, so that validators, effect helpers and effect processes are registered on them before
 * any command runs. Launch then dispatches StartSignal, whose three bound commands run one after
 * the other.
 */
using com.elroria.cyleNor;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

namespace com.elroria.puzzlerone.board.bootstrap
{
	/// <summary>
	/// The board scene's context, made after the main context, whose shared bindings it sees. Launch dispatches its
	/// StartSignal, which builds the board of the level picked on the map, then readies it: the creature is focused (and
	/// confirmed, unless the player has to choose in the creature selection) and the board preview starts.
	/// </summary>
	public class BoardContext : MVCSContext
	{
		/// <summary>
		/// The flags pass straight to the base context; with MANUAL_LAUNCH, Launch runs only when
		/// the owning view calls it.
		/// </summary>
		public BoardContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
		{
		}

		protected override void mapBindings()
		{
			// A singleton, so the instance Launch resolves is the same one the command binder
			// below hooks its commands to.
			injectionBinder.Bind<StartSignal>().ToSingleton();
			// CrossContext makes this one instance visible to other contexts, such as the main
			// context, which then share the board state.
			injectionBinder.Bind<BoardDataModel>().ToSingleton().CrossContext();

			// The level's board data
			injectionBinder.Bind<IBalancingBoardParser>().To<BalancingBoardParser>();
			injectionBinder.Bind<IBalancingTilesFactory>().To<BalancingTilesFactory>();
			injectionBinder.Bind<IBalancingBoardSettingsParser>().To<BalancingBoardSettingsParser>();
			injectionBinder.Bind<IBalancingBoardFillSettingsParser>().To<BalancingBoardFillSettingsParser>();
			injectionBinder.Bind<IBalancingTilePropertiesGroupParser>().To<BalancingTilePropertiesGroupParser>();

			// The board, made by its factories and fill calculators
			injectionBinder.Bind<IBoardFactory>().To<BoardFactory>();
			injectionBinder.Bind<IBoardTileFactory>().To<BoardTileFactory>();
			injectionBinder.Bind<IBoardTileLayerFactory>().To<BoardTileLayerFactory>();
			// The piece factory alone in this group is a singleton; the other factories get a new
			// instance each time they are injected.
			injectionBinder.Bind<IBoardPieceFactory>().To<BoardPieceFactory>().ToSingleton();
			injectionBinder.Bind<IPieceAttachedLockerFactory>().To<PieceAttachedLockerFactory>();
			injectionBinder.Bind<BoardPieceFillCalculator>().ToSingleton();
			// The concrete class is bound as a singleton first and the interface is then bound to
			// that very instance, so code that asks for either type gets the same object and the
			// same fill state.
			injectionBinder.Bind<IBoardPieceFillCalculator>().ToValue(injectionBinder.GetInstance<BoardPieceFillCalculator>());
			injectionBinder.Bind<IBoardFlagFillCalculator>().To<BoardFlagFillCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardPieceAttachedLockerFillCalculator>().To<BoardPieceAttachedLockerFillCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardPieceFillValidationCalculator>().To<BoardPieceFillValidationCalculator>().ToSingleton();
			// GetInstance builds the validation singleton during mapping; the validator type is
			// registered on it before any fill runs.
			injectionBinder.GetInstance<IBoardPieceFillValidationCalculator>().RegisterValidator(typeof(NoMatchPieceFillValidator));

			// The board's creature: focused, confirmed, chosen in the creature selection, fully charged
			injectionBinder.Bind<BoardCreatureModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<RecommendedCreaturesHelper>().ToSingleton();
			injectionBinder.Bind<CreatureHelper>().ToSingleton();
			injectionBinder.Bind<BoardCreatureHelper>().ToSingleton();
			injectionBinder.Bind<BoardStateReadySignal>().ToSingleton();
			injectionBinder.Bind<BoardSetupCompletedSignal>().ToSingleton();
			injectionBinder.Bind<StartBoardPreviewSignal>().ToSingleton();
			injectionBinder.Bind<FocusCreatureSignal>().ToSingleton();
			injectionBinder.Bind<CreatureFocusedSignal>().ToSingleton();
			injectionBinder.Bind<ConfirmSelectedCreatureSignal>().ToSingleton();
			injectionBinder.Bind<CreatureSelectedSignal>().ToSingleton();
			injectionBinder.Bind<ActivateCreatureSignal>().ToSingleton();
			injectionBinder.Bind<CreatureEvolvedSignal>().ToSingleton();
			injectionBinder.Bind<CreatureFullyChargedSignal>().ToSingleton();
			injectionBinder.Bind<AnimateCreatureSignal>().ToSingleton();
			injectionBinder.Bind<ShowBoardBorderGlowSignal>().ToSingleton();
			injectionBinder.Bind<PlaySoundEffectSignal>().ToSingleton();
			// Each of these signals runs its command whenever it is dispatched, with the command's
			// dependencies injected from this context.
			commandBinder.Bind<FocusCreatureSignal>().To<FocusCreatureCommand>();
			commandBinder.Bind<ConfirmSelectedCreatureSignal>().To<ConfirmSelectedCreatureCommand>();
			commandBinder.Bind<CreatureFullyChargedSignal>().To<CreatureFullyChargedCommand>();
			// Each CreatureSelectionView that registers with this context gets a
			// CreatureSelectionMediator.
			mediationBinder.Bind<CreatureSelectionView>().To<CreatureSelectionMediator>();

			// The beat: piece switch, matches, effects, falling and refill, goals, hints (a shuffle when none), the operation player
			injectionBinder.Bind<IBalancingBoardGoalSettingsParser>().To<BalancingBoardGoalSettingsParser>();
			injectionBinder.Bind<BoardGoalDataModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<BoardCollectionModel>().ToSingleton();
			injectionBinder.Bind<BoardCollectionHelper>().ToSingleton();
			injectionBinder.Bind<BoardGoalCollectionHelper>().ToSingleton();
			injectionBinder.Bind<SwitchPiecesTrigger>().ToSingleton();
			injectionBinder.Bind<IOperationStepCalculator>().To<OperationStepCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardOperationFactory>().To<BoardOperationFactory>().ToSingleton();
			injectionBinder.Bind<IBeatCalculator>().To<BeatCalculator>().ToSingleton();
			injectionBinder.Bind<IBeatProcessCalculator>().To<BeatProcessCalculator>().ToSingleton();
			injectionBinder.Bind<IMatchTestCalculator>().To<MatchTestCalculator>().ToSingleton();
			injectionBinder.Bind<IComboTestCalculator>().To<ComboTestCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardSettlingCalculator>().To<BoardSettlingCalculator>().ToSingleton();
			injectionBinder.Bind<IPieceGravityCalculator>().To<PieceGravityCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardRefillCalculator>().To<BoardRefillCalculator>().ToSingleton();
			injectionBinder.Bind<IPieceRefillCalculator>().To<PieceRefillCalculator>().ToSingleton();
			injectionBinder.Bind<IFlagRefillCalculator>().To<FlagRefillCalculator>().ToSingleton();
			injectionBinder.Bind<IPieceAttachedLockerRefillCalculator>().To<PieceAttachedLockerRefillCalculator>().ToSingleton();
			injectionBinder.Bind<IMatchHintFactory>().To<MatchHintFactory>().ToSingleton();
			injectionBinder.Bind<IShuffleCalculator>().To<ShuffleCalculator>().ToSingleton();
			injectionBinder.Bind<GoalCalculator>().ToSingleton();
			// The same pattern as the fill calculator: the interface and the concrete type resolve
			// to the one GoalCalculator instance.
			injectionBinder.Bind<IGoalCalculator>().ToValue(injectionBinder.GetInstance<GoalCalculator>());
			injectionBinder.Bind<IEffectCalculator>().To<EffectCalculator>().ToSingleton();
			// Resolved now so that the helpers and processes below are registered on the singleton
			// before any beat calculates an effect.
			IEffectCalculator effectCalculator = injectionBinder.GetInstance<IEffectCalculator>();
			effectCalculator.RegisterEffectHelper(EffectNameConstants.DefaultEffect, typeof(DefaultMatchEffectHelper));
			effectCalculator.RegisterEffectHelper(EffectNameConstants.MergePiecesEffect, typeof(MergePiecesEffectHelper));
			// Several effect names map to the same helper type, which the calculator keeps per
			// name.
			effectCalculator.RegisterEffectHelper(EffectNameConstants.RemoveRowEffect, typeof(PowerPieceEffectHelper));
			effectCalculator.RegisterEffectHelper(EffectNameConstants.RemoveColumnEffect, typeof(PowerPieceEffectHelper));
			effectCalculator.RegisterEffectHelper(EffectNameConstants.BombEffect, typeof(PowerPieceEffectHelper));
			effectCalculator.RegisterEffectHelper(EffectNameConstants.ColorRemovalPieceEffect, typeof(PowerPieceEffectHelper));
			effectCalculator.RegisterEffectHelper(EffectNameConstants.TargetingPieceEffect, typeof(PowerPieceEffectHelper));
			effectCalculator.RegisterEffectHelper(EffectNameConstants.BombPieceAndLinePieceComboEffect, typeof(BombAndLineComboEffectHelper));
			// Effect processes are registered by process type rather than by effect name.
			effectCalculator.RegisterEffectProcess(EffectProcessTypeEnum.Common, typeof(CommonEffectProcess));
			effectCalculator.RegisterEffectProcess(EffectProcessTypeEnum.LineRemoval, typeof(RemoveLineEffectProcess));
			effectCalculator.RegisterEffectProcess(EffectProcessTypeEnum.Bounce, typeof(BounceEffectProcess));
			injectionBinder.Bind<PlayBoardOperationsSignal>().ToSingleton();
			injectionBinder.Bind<CalculateSwitchHintSignal>().ToSingleton();
			commandBinder.Bind<CalculateSwitchHintSignal>().To<CalculateSwitchHintCommand>();
			commandBinder.Bind<MovesAddedSignal>().To<MovesAddedCommand>();
			// CrossContext lets code outside this context dispatch the last hurray.
			injectionBinder.Bind<ApplyLastHurraySignal>().ToSingleton().CrossContext();
			// InSequence runs the floater command to its end before the apply command starts, so
			// the floater shows before the last hurray is applied.
			commandBinder.Bind<ApplyLastHurraySignal>().To<ShowLastHurrayFloaterCommand>().To<ApplyLastHurrayCommand>().InSequence();

			// Tutorial: a step's dialog, of the kind the step asks for
			commandBinder.Bind<TutorialShowDialogSignal>().To<TutorialShowDialogCommand>();

			// The level's end: its result, saved into the game state, the finish request, back to the map. The win floater's
			// content is mediated in the main context (the UI's), which sees the board's models and these shared bindings.
			injectionBinder.Bind<LevelResultVOFactory>().ToSingleton().CrossContext();
			injectionBinder.Bind<SaveLevelResultSignal>().ToSingleton();
			// Shared across contexts so that other contexts can end the level with this signal and
			// have BoardCompleteGameCommand run here.
			injectionBinder.Bind<BoardCompleteGameSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<SaveLevelResultSignal>().To<SaveLevelResultCommand>();
			commandBinder.Bind<BoardCompleteGameSignal>().To<BoardCompleteGameCommand>();

			// InSequence runs building the board, initialising the beat and marking the state
			// initialised strictly in this order, each after the one before finishes; Once removes
			// the binding after the first dispatch, so a second StartSignal does not rebuild the
			// board.
			commandBinder.Bind<StartSignal>()
				.To<BuildBoardCommand>()
				.To<InitBeatCommand>()
				.To<BoardStateInitializedCommand>()
				.InSequence()
				.Once();
		}

		/// <summary>
		/// Replaces the base launch; BoardBootstrap calls it once on its first Update.
		/// </summary>
		public override void Launch()
		{
			CyleNor.Log("Board context launched", LogMessageType.BOARD);
			// Added before StartSignal is dispatched, so a ready signal sent while the start
			// commands run is still logged.
			injectionBinder.GetInstance<BoardStateReadySignal>().AddListener(level => CyleNor.Log("Board ready: level " + level.LevelOrdinal, LogMessageType.BOARD));
			// This dispatch sets off the start sequence bound in mapBindings.
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
