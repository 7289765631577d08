/// <summary>
/// The tutorial of a level; SelectCreature names the creature the level must be played with, if any.
/// </summary>
public class TutorialPartVO
{
	public int LevelOrdinal { get; set; }
	public string SelectCreature { get; set; }
}
