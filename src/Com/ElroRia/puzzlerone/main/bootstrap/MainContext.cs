using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.config;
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
				.To<LoadDefinitionsCommand>()
				.InSequence()
				.Once();
		}

		public override void Launch()
		{
			CyleNor.Log("Main context launched", LogMessageType.STARTUP);
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
