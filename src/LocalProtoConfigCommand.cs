/*
 * Binds the three local proto signals as cross-context singletons and routes each to its command:
 * request to LocalFileRequestCommand, save to LocalProtoSaveCommand, delete to
 * LocalProtoDeleteCommand, all using one <type name>.bin file.
 */
using com.elroria.puzzlerone.common.startup.commands;
using SilentOrbit.ProtocolBuffers.localStorage.controller;

class LocalProtoConfigCommand : BaseConfigCommand
{
	protected override void MapCommandBindings()
	{
		injectionBinder.Bind<LocalProtoRequestSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<LocalProtoSaveSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<LocalProtoDeleteSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<LocalProtoRequestSignal>().To<LocalFileRequestCommand>();
		commandBinder.Bind<LocalProtoSaveSignal>().To<LocalProtoSaveCommand>();
		commandBinder.Bind<LocalProtoDeleteSignal>().To<LocalProtoDeleteCommand>();
	}
}
