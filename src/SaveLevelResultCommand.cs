using System.Collections.Generic;
using com.elroria.cyleNor;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.command.impl;

/// <summary>
/// Keeps a won level in a new game state, with the better of its score and stars so far and now (the one replaced
/// tells the previous scores), and saves it locally. A lost or quit level leaves the game state as it was; a result
/// already saved is not saved again.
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
		if (LevelResultVo.EndType != FinishLevelTypeEnum.Win || LevelResultVo.Saved)
		{
			return;
		}
		LevelResultVo.Saved = true;
		int ordinal = LevelResultVo.LevelOrdinal;
		List<LevelState> completedLevels = new List<LevelState>(GameStateModel.GetCompletedLevels());
		LevelState saved = completedLevels.Find(state => state.Ordinal == ordinal);
		var levelState = new LevelState
		{
			Ordinal = ordinal,
			Score = (uint)System.Math.Max(LevelResultVo.Score, GameStateModel.GetScoreForLevel(ordinal)),
			Stars = System.Math.Max(LevelResultVo.Stars, saved != null ? saved.Stars : 0)
		};
		completedLevels.Remove(saved);
		completedLevels.Add(levelState);
		GameStateModel.CurrentGameState = new GameState { CompletedLevels = completedLevels };
		LocalProtoSaveSignal.Dispatch(new LocalProtoRequestVO(GameStateModel.CurrentGameState));
		CyleNor.Log("Level " + ordinal + " won: score " + LevelResultVo.Score + ", stars " + LevelResultVo.Stars + "; level score " + levelState.Score, LogMessageType.BOARD);
	}
}
