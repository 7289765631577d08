/*
 * Maps game command ids to the signals that handle received messages. MessageReceivedCommand uses
 * this map for ids of 100 and above.
 */
using System.Collections.Generic;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

public class ServerCommandModel : IServerCommandModel
{
    #region Queries

    private readonly Dictionary<GameCommands, ReceiveServerMessageSignal> commandDictionary =
        new Dictionary<GameCommands, ReceiveServerMessageSignal>();

    #endregion Queries

    #region Methods

    public bool HasSignal(GameCommands key)
    {
        return commandDictionary.ContainsKey(key);
    }

    public void RegisterSignal(GameCommands key, ReceiveServerMessageSignal signal)
    {
        // Registering a key again replaces the earlier signal instead of throwing.
        commandDictionary[key] = signal;
    }

    public ReceiveServerMessageSignal GetSignal(GameCommands key)
    {
        // Throws for an unregistered key, so HasSignal must be checked first.
        return commandDictionary[key];
    }

    #endregion Methods
}
