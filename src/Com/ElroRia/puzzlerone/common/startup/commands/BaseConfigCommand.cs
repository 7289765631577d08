using strange.extensions.command.impl;

namespace com.elroria.puzzlerone.common.startup.commands
{
	/// <summary>
	/// A startup command that maps one part's bindings into the context that runs it: first its injector
	/// bindings, then its command bindings.
	/// </summary>
	public abstract class BaseConfigCommand : Command
	{
		public override void Execute()
		{
			MapInjectorBindings();
			MapCommandBindings();
		}

		protected abstract void MapCommandBindings();

		protected virtual void MapInjectorBindings()
		{
		}
	}
}
