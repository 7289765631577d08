/*
 * Maps core command ids to the signals that handle received messages. MessageReceivedCommand uses
 * this map for ids below 100.
 */
using System.Collections.Generic;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;

public class ServerCoreCommandModel : IServerCoreCommandModel
{
    #region Queries

    private readonly Dictionary<CoreCommands, ReceiveServerMessageSignal> commandDictionary =
        new Dictionary<CoreCommands, ReceiveServerMessageSignal>();

    #endregion Queries

    #region Methods

    public bool HasSignal(CoreCommands key)
    {
        return commandDictionary.ContainsKey(key);
    }

    public void RegisterSignal(CoreCommands key, ReceiveServerMessageSignal signal)
    {
        // Registering a key again replaces the earlier signal instead of throwing.
        commandDictionary[key] = signal;
    }

    public ReceiveServerMessageSignal GetSignal(CoreCommands key)
    {
        // Throws for an unregistered key, so HasSignal must be checked first.
        return commandDictionary[key];
    }
    #endregion Methods
}
