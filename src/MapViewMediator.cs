/*
 * Connects MapView to the map models. On registration it works out which asset bundles the
 * player's current level needs, preloads them, and builds the map once the first preload attempt
 * finishes, whether it succeeds or fails. Later preloads only refresh the map animations through
 * UpdateMapEffects. It also relays the view's movement signal as MapTouchedSignalSignal.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using strange.extensions.mediation.impl;
using com.elroria.puzzlerone.common.fileLoading.model.generic;
using UnityEngine;

internal class MapViewMediator : Mediator
{
	[Inject]
	public MapView View{ get; set;}

	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel { get; set; }

	[Inject]
	public MapTouchedSignalSignal MapTouchedSignalSignal{ get; set; }

	[Inject]
	public IEpisodesModel EpisodesModel{ get; set; }

	[Inject]
	public IAssetBundleModel AssetBundleModel{ get; set; }

	[Inject]
	public AssetBundleHelper AssetBundleHelper{ get; set; } 

	[Inject]
	public LevelMapProgressHelper LevelMapProgressHelper { get; set; }

	[Inject]
	public TrackAssetBundleSignal TrackAssetBundleSignal{get;set; }

	/// <summary>
	/// Makes UpdateMap build the map only on its first call.
	/// </summary>
	private bool _mapCreated = false;

	public override void OnRegister()
	{
		OnMapTilesLoaded();
		View.MapMovementStartedSignal.AddListener(MapTouchedHandler);
	}

	public override void OnRemove()
	{
		base.OnRemove();
		View.MapMovementStartedSignal.RemoveListener(MapTouchedHandler);
	}

	private void MapTouchedHandler()
	{
		MapTouchedSignalSignal.Dispatch();
	}

	private void OnMapTilesLoaded()
	{
		StartCoroutine(ShowDownloadManager());
	}

	IEnumerator ShowDownloadManager()
	{
		var assetBundleList = this.AssetBundleHelper.GetAssetListWithLevelOrdinal(this.LevelMapProgressHelper.GetPlayerCurrentLevel().LevelOrdinal);

		var downloadRequired = !AssetBundleModel.AreFilesCached(assetBundleList);

		// wait until we reach map scene 
		if (downloadRequired)
		{
			while (SceneLoader.Instance.CurrentScene != SceneLoader.Scene.MAP)
				yield return new WaitForEndOfFrame();
		}

		// downloadRequired is passed as localAndCachedOnly, so an uncached set first gets a pass
		// with that flag and, after that pass succeeds, a second pass without it.
		PreloadAssets(downloadRequired, assetBundleList);
	}


	private void PreloadAssets(bool localAndCachedOnly, List<string> list)
	{
		// Checked before each pass, so Succeeded is tracked only when that pass started with
		// uncached files.
		var assetsAreInCache = AssetBundleModel.AreFilesCached(list);

		AssetBundleModel.PreloadAssets(
			new preloadSuccess(() =>
			{
				if (!assetsAreInCache)
					TrackAssetBundleSignal.Dispatch(AssetBundleLoadingState.Succeeded);

				UpdateMap();
				CyleNor.Log("Load files successfully", LogMessageType.ASSET_BUNDLE);

				if (localAndCachedOnly)
					PreloadAssets(false, list);
			}),
			new preloadFailure(() =>
			{
				if (AssetBundleModel.BundlesRequestState == BundlesRequestState.NoSpace)
					TrackAssetBundleSignal.Dispatch(AssetBundleLoadingState.NoSpace);
				else
					TrackAssetBundleSignal.Dispatch(AssetBundleLoadingState.Failed);

				// A failed pass still builds the map, without the missing animations, and no
				// further pass follows it.
				UpdateMap();
				CyleNor.LogError("Map animations could not be preloaded", LogMessageType.ASSET_BUNDLE);
			}),
			localAndCachedOnly,
			list
		);
	}

	void UpdateMap()
	{
		if (!this._mapCreated)
		{
			View.CreateMap(AssetBundleModel, EpisodesModel, this.LevelMapLayoutModel.BgDefinition, this.LevelMapLayoutModel.LevelsDefinition);
			CyleNor.Log("Level map built: " + this.LevelMapLayoutModel.BgDefinition.BackgroundPieces.Count + " background slices, "
				+ this.LevelMapLayoutModel.LevelDefinitions.Count + " levels, " + EpisodesModel.FriendGateVos.Count + " friend gates", LogMessageType.UI);
			SceneLoader.Instance.CustomLoadingFinished = true; // Hide the logo loading animation.
			_mapCreated = true;
		}
		else
		{
			View.UpdateMapEffects(AssetBundleModel, this.LevelMapLayoutModel.BgDefinition);
		}
	}
}
