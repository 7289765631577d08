/*
 * Builds the request that pushes the injected game state to the server, pairing it with the header
 * handed to CreateMessage under the PUSH_GAME_STATE command id.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Com.Elroria.Echaplatformserver.Protobuf.Pushgamestate;
using SilentOrbit.ProtocolBuffers;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;

/// <summary>
/// Sends the game state to the server.
/// </summary>
public class PushGameStateRequestMessageCommand : AServerRequestMessageCommand
{
    [Inject]
    public GameState GameState { get; set; }

    public override int MessageCommandId
    {
        get { return (int)CoreCommands.PUSH_GAME_STATE; }
    }

    protected override IProtoBuf CreateMessage(RequestHeader header)
    {
        // GameState is read only here, when the message is built, not when it is injected.
        return new PushGameStateRequest { Header = header, GameState = GameState };
    }
}
