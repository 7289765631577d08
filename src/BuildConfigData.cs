using com.elroria.puzzlerone.common.fileLoading.constants;
using UnityEngine;

namespace com.elroria.puzzlerone.common.pathconfig.builder
{
	/// <summary>
	/// The build's settings for its files: the bundle server's path and the version of the bundles the build uses. The
	/// bundle server is the game's own folder of asset bundles unless the program points it elsewhere.
	/// </summary>
	public class BuildConfigData
	{
		private static BuildConfigData instance;

		public static BuildConfigData Instance()
		{
			return instance ?? (instance = new BuildConfigData());
		}

		public string ServerBundlePath { get; set; } = FileConstants.LocalProtocol + Application.streamingAssetsPath + "/AssetBundles";

		public string BundlesVersion { get; set; } = "1";
	}
}
