using System.Collections.Generic;

namespace com.elroria.puzzlerone.common.fileLoading.model.assetbundles
{
	/// <summary>
	/// A preload of the named asset bundles, with what to call when it succeeds or fails.
	/// </summary>
	public class AssetBundlePreloadVO
	{
		public AssetBundlePreloadVO(preloadSuccess onSuccess, preloadFailure onFailure)
		{
			OnSuccess = onSuccess;
			OnFailure = onFailure;
		}

		public preloadSuccess OnSuccess { get; private set; }
		public preloadFailure OnFailure { get; private set; }
		public List<string> AssetBundleNames { get; set; }
	}
}
