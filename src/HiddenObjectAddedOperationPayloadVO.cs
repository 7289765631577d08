/// <summary>
/// Payload carrying the hidden object that was added to the board.
/// </summary>
public class HiddenObjectAddedOperationPayloadVO : IOperationPayload
{
	public HiddenObjectAddedOperationPayloadVO (BoardHiddenObjectVO hiddenObjectVO)
    {
        HiddenObjectVO = hiddenObjectVO;
	}
   
	public BoardHiddenObjectVO HiddenObjectVO { get; set; }
}
