using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.config;
using com.elroria.puzzlerone.common.startup.commands;
using strange.extensions.context.impl;
using UnityEngine;

namespace com.elroria.puzzlerone.main.bootstrap
{
	/// <summary>
	/// The game's first context: its bindings are shared with the scene contexts made after it. Launch dispatches
	/// StartSignal, which runs the startup commands in sequence.
	/// </summary>
	public class MainContext : MVCSContext
	{
		public MainContext(MonoBehaviour view) : base(view)
		{
		}

		protected override void mapBindings()
		{
			injectionBinder.Bind<StartSignal>().ToSingleton();

			injectionBinder.Bind<BoardBalancingModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<BalancingGameSettingsModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<IBalancingDefinitionsParser>().To<BalancingDefinitionsParser>();
			injectionBinder.Bind<IBalancingSwitchFeedbackCategoryParser>().To<BalancingSwitchFeedbackCategoryParser>();
			injectionBinder.Bind<IBalancingMatchesParser>().To<BalancingMatchesParser>();
			injectionBinder.Bind<IBalancingEffectsParser>().To<BalancingEffectsParser>();
			injectionBinder.Bind<IBalancingTargetingParser>().To<BalancingTargetingParser>();
			injectionBinder.Bind<IBalancingGameSettingsParser>().To<BalancingGameSettingsParser>();

			commandBinder.Bind<StartSignal>()
				.To<FileConfigCommand>()
				.To<InitUICommand>()
				.To<LoadDefinitionsCommand>()
				.InSequence()
				.Once();

			// UI: dialogs open and close through the CasualUI manager; their views' mediators
			injectionBinder.Bind<OpenDialogSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<CloseDialogSignal>().ToSingleton().CrossContext();
			commandBinder.Bind<OpenDialogSignal>().To<OpenDialogCommand>();
			commandBinder.Bind<CloseDialogSignal>().To<CloseDialogCommand>();
			mediationBinder.Bind<ConnectionLostDialog>().ToAbstraction<IConnectionLostDialog>().To<ConnectionLostDialogMediator>();
			mediationBinder.Bind<AndroidReadWritePermissionDialog>().ToAbstraction<IAndroidReadWritePermissionDialog>()
				.To<AndroidReadWritePermissionDialogMediator>();
		}

		public override void Launch()
		{
			CyleNor.Log("Main context launched", LogMessageType.STARTUP);
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
