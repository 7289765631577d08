/*
 * Contract for a store of asset bundle data: bundle versions parsed from text, a platform
 * manifest, a priority queue of file requests, and path lookups per platform and location.
 * Versions and manifest are set separately, and each has its own loaded flag. Bundle names,
 * versions and dependencies are read back from it.
 */
using System.Collections.Generic;
using UnityEngine;
using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.fileLoading.enums;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
    public interface IFileDataModel
    {

        void SetBundleVersions(string text);
        bool AreVersionsLoaded { get; }

        string GetBundlesPath(TargetPlatform platform, FileConstants.Location location);
        string GetPlatformManifestPath(TargetPlatform platform, FileConstants.Location location);
        IEnumerable<string> GetBundlesName();
        bool BundleVersionExists(string path);
        AssetVersionVO GetBundleVersionByPath(string path);

        void AddFileToPriorityQueue(FileRequestVO fileRequestVo);
        void RemoveFileFromPriorityQueue(FileRequestVO fileRequsetVo);
        /// <summary>
        /// Reports the highest priority among the queued requests.
        /// </summary>
        FileDownloadPriority HighestQueuedPriority { get; }


        void SetPlatformManifest(AssetBundleManifest manifest);
        bool ArePlatformManifestLoaded { get; }

        string BaseAssetPath { get; }

		/// <summary>
		/// Lists the bundles that the given main bundle depends on.
		/// </summary>
		IEnumerable<string> GetAllDependencies(string mainBundle);
    }
}
