/// <summary>
/// The board's creatures: the one preselected for the level, the one focused, and the one confirmed (selected)
/// for the board.
/// </summary>
public class BoardCreatureModel
{
	public CreatureVO PreselectedCreature { get; set; }
	public CreatureVO FocusedCreature { get; set; }
	public BoardCreatureVO SelectedCreature { get; set; }
}
