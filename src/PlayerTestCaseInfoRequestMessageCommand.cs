/*
 * Builds the request that asks for the player's test case in a split-run scenario, putting the
 * injected scenario name into the message beside the header handed to CreateMessage.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Playertestcaseinfo;
using SilentOrbit.ProtocolBuffers;
using CoreCommands = Pz.Protobuf.Raw.Client.Puzzlercore.Corecommands.CoreCommands;

/// <summary>
/// Asks the server for the player's test in the given split-run scenario.
/// </summary>
public class PlayerTestCaseInfoRequestMessageCommand : AServerRequestMessageCommand
{
    [Inject]
    public string ScenarioName { get; set; }

    public override int MessageCommandId
    {
        get { return (int)CoreCommands.PLAYER_TEST_CASE_INFO; }
    }

    protected override IProtoBuf CreateMessage(RequestHeader header)
    {
        // The scenario name is sent as it was injected; PlayerTestCaseInfoResponseHandlerCommand
        // starts the test with the scenario name that the response carries back.
        return new PlayerTestCaseInfoRequest { Header = header, ScenarioName = ScenarioName };
    }
}
