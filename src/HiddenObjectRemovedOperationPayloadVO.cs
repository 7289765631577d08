/// <summary>
/// Payload carrying the hidden object that was removed from the board.
/// </summary>
public class HiddenObjectRemovedOperationPayloadVO : IOperationPayload
{
    public HiddenObjectRemovedOperationPayloadVO(BoardHiddenObjectVO hiddenObjectVO)
    {
        HiddenObjectVO = hiddenObjectVO;
    }

    public BoardHiddenObjectVO HiddenObjectVO { get; set; }
}
