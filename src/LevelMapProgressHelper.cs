using System.Collections.Generic;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using UnityEngine;

/// <summary>
/// Where the player stands on the level map, from the completed levels of the game state.
/// </summary>
public class LevelMapProgressHelper
{
	[Inject]
	public GameStateModel GameStateModel { get; set; }

	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel { get; set; }

	public LevelMapLevelBalancingVO GetPlayerCurrentLevel()
	{
		return GetCurrentLevel(GameStateModel.GetCompletedLevels());
	}

	/// <summary>
	/// The level after the highest completed one, or the last level of the map once all are completed.
	/// </summary>
	public LevelMapLevelBalancingVO GetCurrentLevel(List<LevelState> completedLevels)
	{
		int ordinal = 1;
		foreach (var level in completedLevels)
		{
			if (level.Ordinal >= ordinal)
			{
				ordinal = level.Ordinal + 1;
			}
		}
		return LevelMapLayoutModel.GetLevelByOrdinal(ordinal) ?? LevelMapLayoutModel.GetLevelByOrdinal(LevelMapLayoutModel.LevelDefinitions.Count);
	}

	/// <summary>
	/// A level after the player's current one is locked; the current one is cleared too once all levels are.
	/// </summary>
	public LevelMapLevelStatusEnum GetLevelStatus(LevelMapLevelBalancingVO level)
	{
		int current = GetPlayerCurrentLevel().LevelOrdinal;
		bool cleared = GameStateModel.GetCompletedLevels().Exists(state => state.Ordinal == level.LevelOrdinal);
		if (level.LevelOrdinal == current)
		{
			return cleared ? LevelMapLevelStatusEnum.CurrentCleared : LevelMapLevelStatusEnum.Current;
		}
		return level.LevelOrdinal < current ? LevelMapLevelStatusEnum.Cleared : LevelMapLevelStatusEnum.Locked;
	}

	/// <summary>
	/// The way a floater goes to the level: to the point above its marker, as high as the floater's container size.
	/// </summary>
	public List<Vector3> GetLevelTransitionPath(int nextLevelOrdinal, int containerSize)
	{
		Point position = LevelMapLayoutModel.BgDefinition.LevelPositions[nextLevelOrdinal - 1];
		return new List<Vector3> { new Vector3(position.X, position.Y + containerSize, -2f) };
	}
}
