using Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands;
using strange.framework.api;

/// <summary>
/// Model class for holding serverside Command and Message references.
/// </summary>
public interface IServerCoreCommandModel {
	/// <summary>
	/// Same role as IServerCommandModel, but keyed by core commands.
	/// </summary>
	bool HasSignal (CoreCommands key);
	void RegisterSignal (CoreCommands key, ReceiveServerMessageSignal signal);
	ReceiveServerMessageSignal GetSignal (CoreCommands key);
}
