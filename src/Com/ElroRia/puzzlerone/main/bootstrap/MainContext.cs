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
			commandBinder.Bind<StartSignal>()
				.To<FileConfigCommand>()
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
