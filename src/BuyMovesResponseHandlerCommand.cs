/// <summary>
/// Fail response for move purchases that only dispatches BuyMovesFailSignal.
/// </summary>
public class BuyMovesResponseHandlerCommand : IFailResponse
{
    [Inject]
    public BuyMovesFailSignal BuyMovesFailSignal { get; set; }

    public void OnFail(string failReason = "")
    {
        BuyMovesFailSignal.Dispatch();
    }
}
