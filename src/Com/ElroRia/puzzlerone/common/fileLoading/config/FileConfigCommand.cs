/*
 * A config command whose command and injector binding overrides are both empty, so it registers
 * nothing.
 */
using com.elroria.puzzlerone.common.startup.commands;

namespace com.elroria.puzzlerone.common.fileLoading.config
{
	class FileConfigCommand : BaseConfigCommand
	{
		protected override void MapCommandBindings()
		{
		}

		protected override void MapInjectorBindings()
		{
		}
	}
}
