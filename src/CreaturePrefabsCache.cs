/*
 * Keeps single inactive copies of a creature reveal object, its reveal effect and an evolve
 * effect, prepared ahead so the getters only switch them on and hand them back.
 */
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using UnityEngine;

public static class CreaturePrefabsCache
{
	private static GameObject _creatureReveal;
	private static GameObject _creatureRevealEffect;
	
	private static GameObject _creatureEvolveEffect;

	public static void PreloadRevealCreaturePrefabs(string creatureId)
	{
		GameObject prefab = AssetBundleModel.GetInstance().TryGetPrefab(creatureId, creatureId);
		_creatureReveal = Object.Instantiate(prefab);
		// The Resources path is the fixed prefix with the creature id appended directly, with no
		// separator.
		_creatureRevealEffect = Object.Instantiate(Resources.Load<GameObject>(string.Concat("Board/Effects/Reveal/CreatureRevealEffect", creatureId)));
		_creatureReveal.SetActive(false);
		_creatureRevealEffect.SetActive(false);
	}

	public static void PreloadEvolveCreaturePrefabs(GameObject createEffect)
	{
		_creatureEvolveEffect = createEffect;
		_creatureEvolveEffect.SetActive(false);
	}

	/// <summary>
	/// Must follow a preload call; each getter returns the same shared instance every time.
	/// </summary>
	public static GameObject GetActivatedCreatureReveal()
	{
		_creatureReveal.SetActive(true);
		return _creatureReveal;
	}

	public static GameObject GetActivatedCreatureRevealEffect()
	{
		_creatureRevealEffect.SetActive(true);
		return _creatureRevealEffect;
	}
	
	public static GameObject GetActivatedCreatureEvolve()
	{
		_creatureEvolveEffect.SetActive(true);
		return _creatureEvolveEffect;
	}
}
