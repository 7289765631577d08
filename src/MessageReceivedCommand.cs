/*
 * Routes each received binary server command to the signal registered for its id. Ids below 100
 * are looked up as CoreCommands in the core model, and all other ids as GameCommands in the game
 * model. A matched signal receives the raw payload and the id. Unmapped ids are only logged.
 */
using Core.Net;
using strange.extensions.command.impl;
using com.elroria.cyleNor;
using com.elroria.puzzler.signals.model;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

public class MessageReceivedCommand : Command
{
    [Inject]
    public BinaryServerCommand Cmd { get;  set;}

    [Inject]
    public IServerCommandModel ServerCommandModel { get;  set;}

    [Inject]
    public IServerCoreCommandModel ServerCoreCommandModel { get;  set;}

    public override void Execute()
    {
        switch (Cmd.CommandID)
        {
            // Id 23 is caught here before the range split, so it is only logged and never reaches
            // either model.
            case 23:
                CyleNor.Log("SocketServiceResponseCommand got command: 23 - do nothing!", LogMessageType.NETWORK);
                break;

            default:
                // The split decides which enum and model apply. For example, id 42 goes to
                // ServerCoreCommandModel as a CoreCommands value, and id 150 goes to
                // ServerCommandModel as a GameCommands value.
                if (Cmd.CommandID < 100)
                {
                    CoreCommands commandType = (CoreCommands)Cmd.CommandID;
                    if (ServerCoreCommandModel.HasSignal(commandType))
                    {
                        CyleNor.Log("Received server core message: " + commandType + " [" + Cmd + "]", LogMessageType.NETWORK);
                        // HasSignal is checked first because GetSignal indexes the dictionary
                        // directly.
                        ServerCoreCommandModel.GetSignal(commandType).Dispatch(Cmd.Payload, Cmd.CommandID);
                    }
                    else
                    {
                        CyleNor.Log("Received unmapped server core message: " + commandType + " [" + Cmd + "]", LogMessageType.NETWORK);
                    }
                }
                else
                {
                    GameCommands commandType = (GameCommands)Cmd.CommandID;
                    if (ServerCommandModel.HasSignal(commandType))
                    {
                        CyleNor.Log("Received server message: " + commandType + " [" + Cmd + "]", LogMessageType.NETWORK);
                        ServerCommandModel.GetSignal(commandType).Dispatch(Cmd.Payload, Cmd.CommandID);
                    }
                    else
                    {
                        CyleNor.Log("Received unmapped server message: " + commandType + " [" + Cmd + "]", LogMessageType.NETWORK);
                    }
                }
                break;
        }
    }
}
