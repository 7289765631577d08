using strange.extensions.context.impl;

namespace com.elroria.puzzlerone.main.bootstrap
{
	/// <summary>
	/// The main scene's context view: it makes the MainContext when it wakes, and it stays through the scene loads.
	/// </summary>
	public class MainContextBootstrap : ContextView
	{
		protected override void Awake()
		{
			DontDestroyOnLoad(gameObject);
			context = new MainContext(this);
		}
	}
}
