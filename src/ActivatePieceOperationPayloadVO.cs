/// <summary>
/// Operation payload holding the single board piece named as the activation's origin.
/// </summary>
public class ActivatePieceOperationPayloadVO : IOperationPayload
{
	public ActivatePieceOperationPayloadVO (BoardPieceVO originPiece)
	{
		OriginPiece = originPiece;
	}
	
	public BoardPieceVO OriginPiece { get; set; }
}
