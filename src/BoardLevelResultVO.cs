/*
 * Result of a finished level as plain settable properties: a victory flag, the previous and new
 * score, stars, the protobuf finish state and level state, and a creature id.
 */
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Finishlevel;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

public class BoardLevelResultVO
{
	public BoardLevelResultVO ()
    {
	}
	
	public bool Victory { get; set; }
	
	public int PreviousScore { get; set; }
	
	public int Score { get; set; }

	public int Stars { get; set; }
	
	public FinishLevelRequest.LevelFinishState LevelFinishState { get; set; }
	
	public string CreatureId { get; set; }
	
	public LevelState LevelState { get; set; }
}
