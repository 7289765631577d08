/// <summary>
/// The result of a played level: how it ended, the level, the score and stars made, the level's score before this
/// play, the creature played with, and whether it is saved into the game state.
/// </summary>
public class LevelResultVO
{
	public FinishLevelTypeEnum EndType { get; set; }
	public int LevelOrdinal { get; set; }
	public int Score { get; set; }
	public int Stars { get; set; }
	public int PreviousScore { get; set; }
	public string CreatureId { get; set; }
	public bool Saved { get; set; }
}
