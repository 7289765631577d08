/// <summary>
/// The state of the board scene: the level played, its board balancing and the board built from it, the moves,
/// whether the board takes input, and the booster activated (none at first).
/// </summary>
public class BoardDataModel
{
	public BoardDataModel()
	{
		ActivatedBooster = BoosterTypeEnum.None;
	}

	public LevelMapLevelBalancingVO SelectedLevel { get; set; }
	public BalancingBoardVO BalancingBoard { get; set; }
	public BoardVO BoardVo { get; set; }
	public int CategorySeedIndex { get; set; }
	public int MovesMax { get; set; }
	public bool InteractionEnabled { get; set; }
	public BoosterTypeEnum ActivatedBooster { get; set; }
	public int MovesMade { get; set; }
	public BoardPieceVO PushedPiece { get; set; }
	public BoardPieceVO FocusedPiece { get; set; }
	public BoardSwitchHintVO SwitchHintVo { get; set; }

	/// <summary>
	/// Set when the level is complete: a win once its goals are met.
	/// </summary>
	public FinishLevelTypeEnum? CompleteResult { get; set; }
}
