using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Playertestcaseinfo;

/// <summary>
/// The server gave the player's test in a split-run scenario: the test starts.
/// </summary>
public class PlayerTestCaseInfoResponseHandlerCommand : AGameServerMessageCommand<PlayerTestCaseInfoResponse>
{
    [Inject]
    public StartSplitrunTestSignal StartSplitrunTestSignal { get; set; }

    public override void HandleResponse()
    {
        SetServerTime(MessageObject.Header.ServerTime);
        if (MessageObject.Header.Status != ResponseHeader.GeneralStatus.OK)
        {
            OnGeneralError();
            return;
        }
        StartSplitrunTestSignal.Dispatch(new SplitrunTestVO { Scenario = MessageObject.ScenarioName, Group = MessageObject.Group });
    }
}
