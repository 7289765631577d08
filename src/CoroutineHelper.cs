using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for code that is no MonoBehaviour, on an object of its own that scene loads keep.
/// </summary>
public class CoroutineHelper : MonoBehaviour
{
	private static CoroutineHelper instance;

	public static Coroutine Start(IEnumerator routine)
	{
		if (instance == null)
		{
			var go = new GameObject("CoroutineHelper");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<CoroutineHelper>();
		}
		return instance.StartCoroutine(routine);
	}
}
