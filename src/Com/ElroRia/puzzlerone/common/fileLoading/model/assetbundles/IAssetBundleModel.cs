/*
 * Contract for preloading and caching asset bundles and then pulling typed assets out of them.
 * Preloading reports back through success and failure callbacks. The current BundlesRequestState
 * is published through a signal, next to show and hide view signals.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using System.Collections.Generic;

namespace com.elroria.puzzlerone.common.fileLoading.model.assetbundles
{

    public interface IAssetBundleModel  {

        Signal ShowViewSignal { get; }
        Signal HideViewSignal { get; }

        BundlesRequestState BundlesRequestState { get; }
        Signal<BundlesRequestState> NotifyStateSignal { get; }


        /*
         * === main preloader ===
         */
        void PreloadAssets(preloadSuccess OnSuccess, preloadFailure OnFailure, bool localAndCachedOnly = false, List<string> prefabs = null);

        void DownloadAllRequest();

        void EndBundleRequest();

        /// <summary>
        /// Returns download progress as an integer percentage.
        /// </summary>
        int GetDownloadedPercentage();

        void PredownloadAssets(List<string> bundles);
        void RetryPreloadAssets();

        bool AreFilesCached(List<string> list);
        bool IsFileCached(string bundleName);
        bool IsFilePreloaded(string bundleName);

        /// <summary>
        /// Sets the retain flag for any number of bundle keys in a single call.
        /// </summary>
        void RetainAssetBundles(bool retain, params string[] keys);

        /// <summary>
        /// Each TryGet method looks up an asset by its name within the named bundle.
        /// </summary>
        Sprite TryGetSprite(string spriteName, string bundle);
        Texture2D TryGetTexture2D(string texture2D, string bundle);
        GameObject TryGetPrefab(string prefab, string bundle);
        AudioClip TryGetAudioClip(string audioClip, string bundle);
        TextAsset TryGetTextAsset(string textAssetName, string bundle);
    }

  


}
