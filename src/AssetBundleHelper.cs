/*
 * Builds the list of asset bundle names needed to show a level: creature bundles, the episode
 * background and the map animation sets, concatenated in that order. GetAssetListWithLevelOrdinal
 * calls the three list builders and does not remove duplicates across them. All lookups go through
 * the injected models, which must be set before any method runs.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;

public class AssetBundleHelper : MonoBehaviour {

	[Inject]
	public IAssetBundleModel AssetBundleModel{ get; set; }

	[Inject]
	public IEpisodesModel EpisodesModel{ get; set; }

	[Inject]
	public GameStateModel GameStateModel{ get; set; }

	[Inject]
	public BalancingCreatureModel BalancingCreatureModel{ get; set; }

	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel{ get; set; }

	[Inject]
	public LevelMapProgressHelper LevelMapProgressHelper{ get; set; }

	[Inject]
	public CreatureInventoryModel CreatureInventoryModel{ get; set; }

	public List<string> GetAssetListForCurrentGameState() {
		return GetAssetListWithLevelOrdinal (GameStateModel.CurrentLevelOrdinal);
	}

	public List<string> GetAssetListWithLevelOrdinal(int levelOrdinal){

		List<string> allAssetsList = new List<string>();

		// Creatures are taken for the lower of the requested level and the player's current level,
		// so a requested level 12 with the player at 8 yields unlock creatures for levels 8 and 7.
		int playerCurrentLevelOrdinal = LevelMapProgressHelper.GetPlayerCurrentLevel ().LevelOrdinal;

		int currentLevelOrdinal = levelOrdinal;

		// GetCreatureAssetList
		allAssetsList.AddRange( GetCreatureAssetList(Mathf.Min(currentLevelOrdinal, playerCurrentLevelOrdinal)) );

		// GetBackgroundAssetList
		allAssetsList.AddRange( GetBackgroundAssetList(currentLevelOrdinal) );

		// GetMapAnimationAssetList
		allAssetsList.AddRange( GetMapAnimationAssetList(currentLevelOrdinal) );

		return allAssetsList;
	}

	/// <summary>
	/// Returns the unlock creatures of this level and the one before, then every inventory creature
	/// not already listed, so each id appears once.
	/// </summary>
	public List<string> GetCreatureAssetList (int levelOrdinal) {
		List<string> unlockCreatures = new List<string> ();
		int levelOridnal_previous = levelOrdinal - 1;

		string unlockCreatureId1 = GetUnlockCreatureForLevel (levelOrdinal);
		string unlockCreatureId2 = GetUnlockCreatureForLevel (levelOridnal_previous);
		if (!string.IsNullOrEmpty (unlockCreatureId1)) {
			unlockCreatures.Add (unlockCreatureId1);
		}
		if (!string.IsNullOrEmpty (unlockCreatureId2)) {
			unlockCreatures.Add (unlockCreatureId2);
		}

		// Removes the duplicate when both levels unlock the same creature.
		unlockCreatures = unlockCreatures.Distinct().ToList();

		// now add player's creatures (will be distinct, given the check)
		List<CreatureVO> creatureInventory = CreatureInventoryModel.GetAll();
		for (int i = 0; i < creatureInventory.Count; i++) {
			CreatureVO charVo = creatureInventory [i];
			if (!unlockCreatures.Contains (charVo.BalancingCreature.Id)) {
				unlockCreatures.Add (charVo.BalancingCreature.Id);
			}
		}

		return unlockCreatures;
	}

	public List<string> GetBackgroundAssetList (int currentLevelOrdinal) {
		List<string> assetList = new List<string> ();
		// The background comes from the episode that contains the requested level, not the
		// player's current one.
		BalancingEpisodeVO episode = EpisodesModel.GetEpisodeByLevelOrdinal (currentLevelOrdinal);
		assetList.Add (episode.BackgroundName);

		return assetList;
	}

	public List<string> GetMapAnimationAssetList (int unlockedLevelOrdinal) {
		// handle Map Animations
		List<string> animationBundleNameList = new List<string> ();
		bool shouldTryToAddMoreMapAnimations = true;

		// Loop stops at the first set index that is neither part of this episode nor cached.
		int episodeAnimationSetCount = EpisodesModel.GetEpisodeAnimationSetCount(EpisodesModel.GetEpisodeByLevelOrdinal(unlockedLevelOrdinal));
		int animationIndex = 1;
		while (shouldTryToAddMoreMapAnimations) {
			// sets this episode has, plus any further sets already cached
			string setName = "map_animation_set_" + animationIndex;
			
			// With 2 sets in the episode, set 3 cached and set 4 not, the result is sets 1, 2 and
			// 3; a cached set 5 would be skipped because of the gap at 4.
			if (animationIndex <= episodeAnimationSetCount || AssetBundleModel.IsFileCached(setName)) {
				animationBundleNameList.Add (setName);
			} else {
				shouldTryToAddMoreMapAnimations = false;
			}

			animationIndex++;
		}

		return animationBundleNameList;
	}

	// returnes null if none
	string GetUnlockCreatureForLevel (int level) {
		// Ordinals below 1 give null, which GetCreatureAssetList filters out, so level 1 only
		// looks up its own creature.
		if (level > 0) {
			LevelMapLevelBalancingVO levelBalancing = LevelMapLayoutModel.GetLevelByOrdinal (level);

			return levelBalancing.UnlockCreatureId;

		}

		return null;
	}

	/// <summary>
	/// Appends the creature's direct upgrade; with fullTrace it recurses along the upgrade chain
	/// until GetCreatureById returns null.
	/// </summary>
	void AddCreatureEvolutionsToList(BalancingCreatureVO creature, List<string> list, bool fullTrace) {
		string upgradeId = creature.UpgradeId;
		BalancingCreatureVO upgradeCreature = BalancingCreatureModel.GetCreatureById(upgradeId);
		if (upgradeCreature != null) {
			list.Add (upgradeCreature.Id);
			if (fullTrace) {
				AddCreatureEvolutionsToList (upgradeCreature, list, fullTrace);
			}
		}
	}
}
