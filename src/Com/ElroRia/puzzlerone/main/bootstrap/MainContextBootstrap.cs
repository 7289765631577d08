using strange.extensions.context.impl;

namespace com.elroria.puzzlerone.main.bootstrap
{
	/// <summary>
	/// The main scene's context view: it makes the MainContext when it wakes.
	/// </summary>
	public class MainContextBootstrap : ContextView
	{
		protected override void Awake()
		{
			context = new MainContext(this);
		}
	}
}
