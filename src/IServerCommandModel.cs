using Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands;
using strange.framework.api;

/// <summary>
/// Model class for holding serverside Command and Message references.
/// </summary>
public interface IServerCommandModel {
	/// <summary>
	/// Call HasSignal before GetSignal, since a key may not have been registered yet.
	/// </summary>
	bool HasSignal (GameCommands key);
	void RegisterSignal (GameCommands key, ReceiveServerMessageSignal signal);
	ReceiveServerMessageSignal GetSignal (GameCommands key);

}
