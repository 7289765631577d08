using strange.extensions.context.impl;

namespace com.elroria.puzzlerone.map.bootstrap
{
	/// <summary>
	/// The map scene's context view, on its root object LevelMapContext: it makes the LevelMapContext when it wakes.
	/// </summary>
	public class LevelMapContextBootstrap : ContextView
	{
		protected override void Awake()
		{
			context = new LevelMapContext(this);
		}
	}
}
