using System.Collections.Generic;
using React;
using UnityEngine;

/// <summary>
/// The auto-test's scene moves, a component on the reactor's object: loads a scene through the SceneLoader and tells
/// whether a scene is the current one and shown (its loading screen gone). Root and Welcome are no scenes of this game.
/// </summary>
public class SceneNavigator : MonoBehaviour, ISceneNavigator
{
	public IEnumerator<NodeResult> LoadScene(SceneTypeEnum sceneEnum)
	{
		if (sceneEnum != SceneTypeEnum.Map && sceneEnum != SceneTypeEnum.Board)
		{
			yield return NodeResult.Failure;
			yield break;
		}
		SceneLoader.Instance.LoadScene(sceneEnum == SceneTypeEnum.Map ? SceneLoader.Scene.MAP : SceneLoader.Scene.BOARD);
		while (!CurrentSceneEquals(sceneEnum))
		{
			yield return NodeResult.Continue;
		}
		yield return NodeResult.Success;
	}

	public bool CurrentSceneEquals(SceneTypeEnum scene)
	{
		return SceneLoader.Instance.CurrentScene.ToString() == scene.ToString().ToUpperInvariant() && SceneLoader.Instance.CustomLoadingFinished;
	}
}
