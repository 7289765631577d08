using com.elroria.cyleNor;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.command.impl;

/// <summary>
/// Keeps a won level in the game state, with the better of its score and stars so far and now, and saves the game
/// state locally. A lost or quit level leaves the game state as it was. Saving the same result again changes nothing.
/// </summary>
public class SaveLevelResultCommand : Command
{
	[Inject]
	public LevelResultVO LevelResultVo { get; set; }

	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public LocalProtoSaveSignal LocalProtoSaveSignal { get; set; }

	public override void Execute()
	{
		if (LevelResultVo.EndType != FinishLevelTypeEnum.Win)
		{
			return;
		}
		int ordinal = LevelResultVo.LevelOrdinal;
		LevelState saved = GameStateModel.GetCompletedLevels().Find(state => state.Ordinal == ordinal);
		var levelState = new LevelState
		{
			Ordinal = ordinal,
			Score = (uint)System.Math.Max(LevelResultVo.Score, GameStateModel.GetScoreForLevel(ordinal)),
			Stars = System.Math.Max(LevelResultVo.Stars, saved != null ? saved.Stars : 0)
		};
		GameStateModel.SaveLevelState(levelState, LevelResultVo.PreviousScore);
		LocalProtoSaveSignal.Dispatch(new LocalProtoRequestVO(GameStateModel.CurrentGameState));
		CyleNor.Log("Level " + ordinal + " won: score " + LevelResultVo.Score + ", stars " + LevelResultVo.Stars + "; level score " + levelState.Score, LogMessageType.BOARD);
	}
}
