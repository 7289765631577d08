using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace com.elroria.puzzlerone.board.bootstrap
{
	/// <summary>
	/// The board scene's context view, on its root object BoardContext: it makes the BoardContext when it wakes, and
	/// launches it on the first frame's update, once the views of the scene have started and registered with it.
	/// </summary>
	public class BoardBootstrap : ContextView
	{
		private bool _launched;

		protected override void Awake()
		{
			context = new BoardContext(this, ContextStartupFlags.MANUAL_LAUNCH);
		}

		private void Update()
		{
			if (!_launched)
			{
				_launched = true;
				context.Launch();
			}
		}
	}
}
