/*
 * Builds the start-level request, carrying the level ordinal under the game command id
 * START_LEVEL.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Startlevel;
using SilentOrbit.ProtocolBuffers;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

/// <summary>
/// Asks the server to start the level with the given ordinal.
/// </summary>
public class StartLevelRequestMessageCommand : AServerRequestMessageCommand
{
    /// <summary>
    /// Filled from the int dispatched with StartLevelRequestSignal.
    /// </summary>
    [Inject]
    public int LevelOrdinal { get; set; }

    public override int MessageCommandId
    {
        get { return (int)GameCommands.START_LEVEL; }
    }

    /// <summary>
    /// The header is passed in by the caller and placed unchanged in the request.
    /// </summary>
    protected override IProtoBuf CreateMessage(RequestHeader header)
    {
        return new StartLevelRequest { Header = header, LevelOrdinal = LevelOrdinal };
    }
}
