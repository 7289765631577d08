using System.Collections.Generic;

/// <summary>
/// A shape of board cells, as offsets from its top left corner.
/// </summary>
public class BalancingDefinitionsShapeVO
{
	public string Id { get; set; }
	public List<Point> Points { get; set; }
}
