/// <summary>
/// The creature the board plays with, and whether it is charged.
/// </summary>
public class BoardCreatureVO
{
	public CreatureVO CreatureVo { get; set; }
	public bool IsCharged { get; set; }
}
