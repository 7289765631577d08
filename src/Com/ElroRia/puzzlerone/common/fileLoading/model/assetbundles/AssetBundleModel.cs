using System.Collections.Generic;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.fileLoading.enums;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.puzzlerone.common.fileLoading.model.assetbundles
{
	/// <summary>
	/// Loads the asset bundles the game asks for, with the bundles they depend on, through the file loading system
	/// (FileRequestSignal): those that ship with the game from its own folder, the others from the cache or the bundle
	/// server. It keeps the loaded bundles and gives out their assets. GetInstance() gives it to code that is not injected.
	/// </summary>
	public class AssetBundleModel : IAssetBundleModel
	{
		private const TargetPlatform TARGET_PLATFORM = TargetPlatform.Android;

		private static AssetBundleModel instance;

		[Inject]
		public IFileDataModel FileDataModel { get; set; }

		[Inject]
		public FileRequestSignal FileRequestSignal { get; set; }

		[Inject]
		public PredownloadAssetBundlesSignal PredownloadAssetBundlesSignal { get; set; }

		private readonly Dictionary<string, AssetBundle> _loadedBundles = new Dictionary<string, AssetBundle>();
		private readonly HashSet<string> _retainedBundles = new HashSet<string>();
		// The progress of each download of the running preload, by URL.
		private readonly Dictionary<string, float> _progress = new Dictionary<string, float>();
		// Counts the preloads, so that the callbacks of an ended one are dropped.
		private int _preloadId;
		private int _pending;
		private bool _failed;
		private preloadSuccess _onSuccess;
		private preloadFailure _onFailure;
		private bool _localAndCachedOnly;
		private List<string> _bundles;

		public AssetBundleModel()
		{
			instance = this;
			ShowViewSignal = new Signal();
			HideViewSignal = new Signal();
			NotifyStateSignal = new Signal<BundlesRequestState>();
		}

		public static AssetBundleModel GetInstance()
		{
			return instance;
		}

		public Signal ShowViewSignal { get; private set; }
		public Signal HideViewSignal { get; private set; }
		public BundlesRequestState BundlesRequestState { get; private set; }
		public Signal<BundlesRequestState> NotifyStateSignal { get; private set; }

		public void PreloadAssets(AssetBundlePreloadVO preloadVo)
		{
			PreloadAssets(preloadVo.OnSuccess, preloadVo.OnFailure, false, preloadVo.AssetBundleNames);
		}

		/// <summary>
		/// Loads the bundles named and those they depend on, but those already loaded; with localAndCachedOnly, only those
		/// on the device. Loaded bundles neither named nor retained are unloaded. A bundle that the version index does not
		/// know or that fails to load ends the preload in OnFailure; so does a download larger than the free space, with
		/// the state NoSpace.
		/// </summary>
		public void PreloadAssets(preloadSuccess OnSuccess, preloadFailure OnFailure, bool localAndCachedOnly = false, List<string> prefabs = null)
		{
			int preloadId = ++_preloadId;
			_onSuccess = OnSuccess;
			_onFailure = OnFailure;
			_localAndCachedOnly = localAndCachedOnly;
			_bundles = prefabs ?? new List<string>();
			_failed = false;
			_progress.Clear();

			var bundles = new List<string>();
			foreach (string bundle in _bundles)
			{
				if (!FileDataModel.BundleVersionExists(bundle))
				{
					CyleNor.LogError("Unknown asset bundle: " + bundle, LogMessageType.ASSET_BUNDLE);
					_failed = true;
					continue;
				}
				bundles.Add(bundle);
				bundles.AddRange(FileDataModel.GetAllDependencies(bundle));
			}
			foreach (string loaded in new List<string>(_loadedBundles.Keys))
			{
				if (!bundles.Contains(loaded) && !_retainedBundles.Contains(loaded))
				{
					_loadedBundles[loaded].Unload(true);
					_loadedBundles.Remove(loaded);
				}
			}
			bundles.RemoveAll(bundle => _loadedBundles.ContainsKey(bundle) || (localAndCachedOnly && !IsFileCached(bundle)));
			bundles = new List<string>(new HashSet<string>(bundles));

			long downloadSize = 0;
			foreach (string bundle in bundles)
			{
				if (!IsFileCached(bundle)) downloadSize += FileDataModel.GetBundleVersionByPath(bundle).FileSize;
			}
			if (downloadSize > Caching.spaceFree)
			{
				SetState(BundlesRequestState.NoSpace);
				OnFailure();
				return;
			}

			// One step a bundle, and one for the requests all being sent: a preload with nothing to load ends at once.
			_pending = bundles.Count + 1;
			SetState(BundlesRequestState.Downloading);
			if (downloadSize > 0) ShowViewSignal.Dispatch();
			foreach (string bundle in bundles)
			{
				string name = bundle;
				Request(name, FileDownloadPriority.High,
					response =>
					{
						if (preloadId != _preloadId) return;
						_loadedBundles[name] = response.AssetBundle;
						PreloadStepDone();
					},
					() =>
					{
						if (preloadId != _preloadId) return;
						_failed = true;
						PreloadStepDone();
					});
			}
			PreloadStepDone();
		}

		private void PreloadStepDone()
		{
			if (--_pending > 0) return;
			HideViewSignal.Dispatch();
			SetState(_failed ? BundlesRequestState.Failed : BundlesRequestState.Successed);
			if (_failed) _onFailure();
			else _onSuccess();
		}

		private void SetState(BundlesRequestState state)
		{
			BundlesRequestState = state;
			NotifyStateSignal.Dispatch(state);
		}

		private void Request(string bundle, FileDownloadPriority priority, System.Action<FileResponseVO> onLoaded, System.Action onFailed)
		{
			AssetVersionVO version = FileDataModel.GetBundleVersionByPath(bundle);
			var request = new FileRequestVO(GetUrl(bundle, version), version, priority);
			_progress[request.Path] = 0f;
			FileRequestSignal.Dispatch(request,
				response =>
				{
					_progress[request.Path] = 1f;
					onLoaded(response);
				},
				(url, progress) => _progress[url] = progress,
				(failedRequest, error) =>
				{
					_progress[request.Path] = 1f;
					CyleNor.LogError(error, LogMessageType.ASSET_BUNDLE);
					onFailed();
				});
		}

		private static string GetUrl(string bundle, AssetVersionVO version)
		{
			FileConstants.Location location = version.LocalFile ? FileConstants.Location.LOCAL : FileConstants.Location.REMOTE;
			return AssetBundlePathCreator.GetAssetBundlePath(TARGET_PLATFORM, location, bundle + "_" + version);
		}

		/// <summary>
		/// Downloads every bundle of the version index into the cache.
		/// </summary>
		public void DownloadAllRequest()
		{
			PredownloadAssetBundlesSignal.Dispatch();
		}

		/// <summary>
		/// Stops waiting for the running preload: its callbacks are not called.
		/// </summary>
		public void EndBundleRequest()
		{
			_preloadId++;
			HideViewSignal.Dispatch();
		}

		public int GetDownloadedPercentage()
		{
			if (_progress.Count == 0) return 100;
			float sum = 0;
			foreach (float progress in _progress.Values)
			{
				sum += progress;
			}
			return (int)(sum * 100 / _progress.Count);
		}

		/// <summary>
		/// Downloads the bundles that are not on the device into the cache, after any file the player waits for.
		/// </summary>
		public void PredownloadAssets(List<string> bundles)
		{
			foreach (string bundle in bundles)
			{
				if (!IsFileCached(bundle)) Request(bundle, FileDownloadPriority.Low, response => response.AssetBundle.Unload(true), () => { });
			}
		}

		public void RetryPreloadAssets()
		{
			PreloadAssets(_onSuccess, _onFailure, _localAndCachedOnly, _bundles);
		}

		public bool AreFilesCached(List<string> list)
		{
			return list.TrueForAll(IsFileCached);
		}

		/// <summary>
		/// Whether the bundle is on the device: shipped with the game, or in the cache at its version.
		/// </summary>
		public bool IsFileCached(string bundleName)
		{
			if (!FileDataModel.BundleVersionExists(bundleName)) return false;
			AssetVersionVO version = FileDataModel.GetBundleVersionByPath(bundleName);
			return version.LocalFile || Caching.IsVersionCached(GetUrl(bundleName, version), version.Hash);
		}

		public bool IsFilePreloaded(string bundleName)
		{
			return _loadedBundles.ContainsKey(bundleName);
		}

		/// <summary>
		/// Retained bundles stay loaded through later preloads that do not name them.
		/// </summary>
		public void RetainAssetBundles(bool retain, params string[] keys)
		{
			foreach (string key in keys)
			{
				if (retain) _retainedBundles.Add(key);
				else _retainedBundles.Remove(key);
			}
		}

		public Sprite TryGetSprite(string spriteName, string bundle)
		{
			return TryGet<Sprite>(spriteName, bundle);
		}

		public Texture2D TryGetTexture2D(string texture2D, string bundle)
		{
			return TryGet<Texture2D>(texture2D, bundle);
		}

		public GameObject TryGetPrefab(string prefab, string bundle)
		{
			return TryGet<GameObject>(prefab, bundle);
		}

		public AudioClip TryGetAudioClip(string audioClip, string bundle)
		{
			return TryGet<AudioClip>(audioClip, bundle);
		}

		public TextAsset TryGetTextAsset(string textAssetName, string bundle)
		{
			return TryGet<TextAsset>(textAssetName, bundle);
		}

		/// <summary>
		/// The asset out of the loaded bundle, or null when the bundle is not loaded.
		/// </summary>
		private T TryGet<T>(string asset, string bundle) where T : Object
		{
			AssetBundle assetBundle;
			return _loadedBundles.TryGetValue(bundle, out assetBundle) ? assetBundle.LoadAsset<T>(asset) : null;
		}
	}
}
