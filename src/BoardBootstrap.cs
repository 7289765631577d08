using strange.extensions.context.impl;

namespace com.elroria.puzzlerone.board.bootstrap
{
	/// <summary>
	/// The board scene's context view, on its root object BoardContext: it makes the BoardContext when it wakes.
	/// </summary>
	public class BoardBootstrap : ContextView
	{
		protected override void Awake()
		{
			context = new BoardContext(this);
		}
	}
}
