using Com.ElroRia.CasualUI;
using React;
using UnityEngine;

/// <summary>
/// The auto-test bot: its reactor runs the tree this builds, whose nodes call the navigators on the same object. Once
/// the map is shown, it plays the levels from FirstLevelOrdinal to LastLevelOrdinal (0: from the first level, to the
/// map's last one): for each, it unlocks the level on the map, opens it, waits for the board, closes the creature
/// selection (the focused creature is played) and plays it to its end,
/// then goes on to the next level (a level not played to its end is tried again, the range's count of tries allowing).
/// The object stays over scene loads.
/// </summary>
[RequireComponent(typeof(Reactor))]
[RequireComponent(typeof(BlackboardOperations))]
[RequireComponent(typeof(SceneNavigator))]
[RequireComponent(typeof(UINavigator))]
[RequireComponent(typeof(MapNavigator))]
[RequireComponent(typeof(BoardNavigator))]
public class AutoTestBot : MonoBehaviour, IReactable
{
	public int FirstLevelOrdinal;
	public int LastLevelOrdinal;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public Root BuildTree()
	{
		MapNavigator mapNavigator = GetComponent<MapNavigator>();
		var levelOrdinal = new ReactVariableProxy<ReactInt>(mapNavigator.LevelOrdinal);
		return new Root
		{
			Child = new Sequence
			{
				children =
				{
					WaitForScene(SceneTypeEnum.Map),
					new Function_IMapNavigator_SetInitialLevelOrdinal { editorOverrideInitialOrdinal = FirstLevelOrdinal },
					new Function_IMapNavigator_SetLevelCount { editorOverrideMaxOrdinal = LastLevelOrdinal },
					new LoopWithVar
					{
						Loops = new ReactVariableProxy<ReactInt>(mapNavigator.LevelCount),
						Child = new Sequence
						{
							children =
							{
								WaitForScene(SceneTypeEnum.Map),
								new Action_IMapNavigator_UnlockLevel { levelOrdinal = levelOrdinal },
								new Action_IMapNavigator_OpenLevel { levelOrdinal = levelOrdinal },
								WaitForScene(SceneTypeEnum.Board),
								new Function_IUINavigator_CloseDialog { dialogName = UIDialogConstants.CREATURE_SELECTION },
								new Action_IBoardNavigator_PlayLevel(),
								new Function_IBlackboardOperations_AddInt { variable = levelOrdinal, value = 1 }
							}
						}
					}
				}
			}
		};
	}

	private static BaseNode WaitForScene(SceneTypeEnum scene)
	{
		return new UntilSuccess { Child = new Condition_ISceneNavigator_CurrentSceneEquals { scene = scene } };
	}
}
