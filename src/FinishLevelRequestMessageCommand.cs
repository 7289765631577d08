/*
 * Builds the finish-level request from the injected level result. The base command supplies the
 * header, and the id below selects the FINISH_LEVEL game command.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Finishlevel;
using SilentOrbit.ProtocolBuffers;
using GameCommands = Pz.Protobuf.Raw.Client.Puzzlergame.Gamecommands.GameCommands;

/// <summary>
/// Reports a played level to the server.
/// </summary>
public class FinishLevelRequestMessageCommand : AServerRequestMessageCommand
{
    [Inject]
    public BoardLevelResultVO BoardLevelResultVo { get; set; }

    public override int MessageCommandId
    {
        get { return (int)GameCommands.FINISH_LEVEL; }
    }

    /// <summary>
    /// BoardLevelResultVo must be injected before this runs, and its level state, finish state and
    /// creature id are copied into the message.
    /// </summary>
    protected override IProtoBuf CreateMessage(RequestHeader header)
    {
        return new FinishLevelRequest
        {
            Header = header,
            LevelState = BoardLevelResultVo.LevelState,
            State = BoardLevelResultVo.LevelFinishState,
            CreatureId = BoardLevelResultVo.CreatureId
        };
    }
}
