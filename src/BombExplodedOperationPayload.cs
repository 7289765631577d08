/// <summary>
/// Payload for a bomb explosion: the bomb's column and row plus a shape's width, height and origin
/// coordinates.
/// </summary>
public class BombExplodedOperationPayload : IOperationPayload
{
	public BombExplodedOperationPayload ()
	{
	}
	
	public int BombColumn { get; set; }
	public int BombRow { get; set; }
	public int ShapeWidth { get; set; }
	public int ShapeHeight { get; set; }	
	
	public int ShapeOriginX { get; set; }
	public int ShapeOriginY { get; set; }	
}
