using System.Collections.Generic;
using com.elroria.puzzlerone.map.bootstrap;
using React;
using UnityEngine;

/// <summary>
/// The auto-test's moves on the level map, a component on the reactor's object: it unlocks and opens levels with the
/// map's coroutines, and keeps the range of levels the tree plays: LevelOrdinal, the level to play next, and LevelCount,
/// how many levels from it to the last one of the range.
/// </summary>
public class MapNavigator : MonoBehaviour, IMapNavigator
{
	public readonly ReactInt LevelOrdinal = new ReactInt();
	public readonly ReactInt LevelCount = new ReactInt();

	public IEnumerator<NodeResult> UnlockLevel(ReactVariableProxy<ReactInt> levelOrdinal)
	{
		return new LevelUnlocker { LevelOrdinal = levelOrdinal.Variable.Value };
	}

	public IEnumerator<NodeResult> OpenLevel(ReactVariableProxy<ReactInt> levelOrdinal)
	{
		return new BoardLevelSwitcher { LevelOrdinal = levelOrdinal.Variable.Value };
	}

	public IEnumerator<NodeResult> OpenLevelReplayable(ReactVariableProxy<ReactInt> levelOrdinal)
	{
		return new BoardLevelSwitcherReplayable { LevelOrdinal = levelOrdinal.Variable.Value };
	}

	/// <summary>
	/// The range ends at the given level ordinal, else (0) at the last level of the map. Called after
	/// SetInitialLevelOrdinal.
	/// </summary>
	public void SetLevelCount(int editorOverrideMaxOrdinal = 0)
	{
		int maxOrdinal = editorOverrideMaxOrdinal;
		if (maxOrdinal == 0)
		{
			var levelMapContext = GameObject.Find("LevelMapContext").GetComponent<LevelMapContextBootstrap>().context as LevelMapContext;
			maxOrdinal = levelMapContext.injectionBinder.GetInstance<LevelMapLayoutModel>().LevelDefinitions.Count;
		}
		LevelCount.Value = maxOrdinal - LevelOrdinal.Value + 1;
	}

	/// <summary>
	/// The range starts at the given level ordinal, else (0) at the first level.
	/// </summary>
	public void SetInitialLevelOrdinal(int editorOverrideInitialOrdinal = 0)
	{
		LevelOrdinal.Value = editorOverrideInitialOrdinal > 0 ? editorOverrideInitialOrdinal : 1;
	}
}
