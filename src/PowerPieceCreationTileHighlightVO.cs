/// <summary>
/// Plain holder for one highlighted tile's column, row and name, all set by the constructor.
/// </summary>
public class PowerPieceCreationTileHighlightVO
{
	public PowerPieceCreationTileHighlightVO (int column, int row, string name)
    {
        Column = column;
        Row = row;
		Name = name;
    }
    
    public int Column { get; set; }
	public int Row { get; set; }		
	public string Name { get; set; }
}
