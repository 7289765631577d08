/*
 * Turns a level result into the saved state, the finish request and the follow-up checks, in a
 * fixed order within one Execute: the save signal goes out first, then the finish request with the
 * level state, then the friend checks on a win, and the map scene is loaded last.
 */
using com.elroria.cyleNor;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using Pz.Protobuf.Raw.Client.Puzzlergame.Game.Finishlevel;
using strange.extensions.command.impl;

/// <summary>
/// Finishes the level played: its result is saved into the game state and sent to the server; a win is checked for
/// the friends it beat or passed; then the map scene is loaded again.
/// </summary>
public class BoardCompleteGameCommand : Command
{
	[Inject]
	public LevelResultVO LevelResultVo { get; set; }

	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public SaveLevelResultSignal SaveLevelResultSignal { get; set; }

	[Inject]
	public FinishLevelRequestSignal FinishLevelRequestSignal { get; set; }

	[Inject]
	public FriendUpdateCheckBeatenSignal FriendUpdateCheckBeatenSignal { get; set; }

	[Inject]
	public FriendUpdateCheckPassedSignal FriendUpdateCheckPassedSignal { get; set; }

	public override void Execute()
	{
		// Dispatched before the level state is read, so that any listener of the save has already
		// run when the game state is looked up below.
		SaveLevelResultSignal.Dispatch(LevelResultVo);

		bool victory = LevelResultVo.EndType == FinishLevelTypeEnum.Win;
		int ordinal = LevelResultVo.LevelOrdinal;
		// On a win the state comes from the game state's completed levels, where Find yields null
		// if no entry has this ordinal; on a loss or quit a new state is built from this result
		// alone.
		LevelState levelState = victory
			? GameStateModel.GetCompletedLevels().Find(state => state.Ordinal == ordinal)
			: new LevelState { Ordinal = ordinal, Score = (uint)LevelResultVo.Score, Stars = LevelResultVo.Stars };
		CyleNor.Log("Level " + ordinal + " finished: " + LevelResultVo.EndType, LogMessageType.BOARD);
		// The finish state follows the end type: Win gives WON, Lose gives LOST, and any other end
		// type gives ABORTED.
		FinishLevelRequestSignal.Dispatch(new BoardLevelResultVO
		{
			Victory = victory,
			PreviousScore = LevelResultVo.PreviousScore,
			Score = LevelResultVo.Score,
			Stars = LevelResultVo.Stars,
			LevelFinishState = victory ? FinishLevelRequest.LevelFinishState.WON
				: LevelResultVo.EndType == FinishLevelTypeEnum.Lose ? FinishLevelRequest.LevelFinishState.LOST
				: FinishLevelRequest.LevelFinishState.ABORTED,
			CreatureId = LevelResultVo.CreatureId,
			LevelState = levelState
		});

		if (victory)
		{
			FriendUpdateCheckBeatenSignal.Dispatch();
			FriendUpdateCheckPassedSignal.Dispatch();
		}
		// Loaded only after every dispatch above, so all of them go out while the board scene is
		// still in place.
		SceneLoader.Instance.LoadScene(SceneLoader.Scene.MAP);
	}
}
