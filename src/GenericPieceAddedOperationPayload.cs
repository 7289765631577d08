/// <summary>
/// Payload for a piece added to the board in a given context: the new piece with its column and
/// row, and the piece removed along with it, if any.
/// </summary>
public class GenericPieceAddedOperationPayload : IOperationPayload
{
	public GenericPieceAddedOperationPayload ()
    {
	}
    
    public BoardPieceVO AddedPiece { get; set; }
    public int AddedPieceColumn { get; set; }
	public int AddedPieceRow { get; set; }
	    
    public BoardPieceVO RemovedPiece { get; set; }
	
	public GenericPieceAddedContextEnum GenericPieceAddedContext { get; set; }		
	
	public override string ToString ()
	{
		string str = base.ToString ();
		str += ": context " + GenericPieceAddedContext + ", position " + AddedPieceColumn + ", " + AddedPieceRow;
		
		// Either piece may be null; a missing one is left out of the text.
		if (AddedPiece != null)
		{
			str += ", added piece " + AddedPiece.ToString ();
		}
		
		if (RemovedPiece != null)
		{
			str += ", removed piece " + RemovedPiece.ToString ();
		}
		
		return str;
	}	
}
