/// <summary>
/// Payload for a removed board column, holding its index and length; ToString appends both to the
/// base text, e.g. ": Column 3, Length 9".
/// </summary>
public class ColumnRemovedOperationPayload : IOperationPayload
{
	public ColumnRemovedOperationPayload (int removedColumnIndex, int columnLength)
    {
        RemovedColumnIndex = removedColumnIndex;
        ColumnLength = columnLength;
	}
   
	public int RemovedColumnIndex { get; set; }
	public int ColumnLength { get; set; }
	
	public override string ToString ()
	{
		string str = base.ToString ();
		str += ": Column " + RemovedColumnIndex + ", Length " + ColumnLength;
		return str;
	}		
}
