using UnityEngine;

/// <summary>
/// The state of the board scene: the level played, its board balancing and the board built from it, the moves,
/// whether the board takes input (and since when it takes none), and the booster activated (none at first).
/// </summary>
public class BoardDataModel
{
	public BoardDataModel()
	{
		ActivatedBooster = BoosterTypeEnum.None;
		_interactionBlockedSince = Time.time;
	}

	private bool _interactionEnabled;
	private float _interactionBlockedSince;

	public LevelMapLevelBalancingVO SelectedLevel { get; set; }
	public BalancingBoardVO BalancingBoard { get; set; }
	public BoardVO BoardVo { get; set; }
	public int CategorySeedIndex { get; set; }
	public int MovesMax { get; set; }

	public bool InteractionEnabled
	{
		get { return _interactionEnabled; }
		set
		{
			if (_interactionEnabled && !value)
			{
				_interactionBlockedSince = Time.time;
			}
			_interactionEnabled = value;
		}
	}

	public BoosterTypeEnum ActivatedBooster { get; set; }
	public int MovesMade { get; set; }
	public BoardPieceVO PushedPiece { get; set; }
	public BoardPieceVO FocusedPiece { get; set; }
	public BoardSwitchHintVO SwitchHintVo { get; set; }

	/// <summary>
	/// Set when the level is complete: a win once its goals are met.
	/// </summary>
	public FinishLevelTypeEnum? CompleteResult { get; set; }

	/// <summary>
	/// The game time (scaled) the board has taken no input for; 0 while it takes input.
	/// </summary>
	public float GetInteractionBlockedSeconds()
	{
		return _interactionEnabled ? 0 : Time.time - _interactionBlockedSince;
	}

	public string GetInteractionStateDescription()
	{
		return (_interactionEnabled ? "interaction enabled" : "interaction blocked for " + GetInteractionBlockedSeconds() + " s") + ", moves " + MovesMade + " of " + MovesMax
			+ ", booster " + ActivatedBooster;
	}
}
