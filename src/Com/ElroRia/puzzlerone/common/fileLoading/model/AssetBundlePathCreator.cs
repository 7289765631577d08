using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.fileLoading.enums;
using com.elroria.puzzlerone.common.pathconfig.builder;
using UnityEngine;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
	/// <summary>
	/// The URLs of the file loading system's files: in the game's own folder (LOCAL), the device's data folder
	/// (PERSISNTANT) or on the bundle server (REMOTE), each under the bundles version and the platform's folder. The
	/// version index of a server version is versions_(version).xml; the platform manifest is named after the platform's
	/// folder.
	/// </summary>
	public static class AssetBundlePathCreator
	{
		public static string GetBundleFilePath(TargetPlatform platform, string serverVersion, FileConstants.Location location)
		{
			return GetAssetBundlePath(platform, location, "versions_" + serverVersion + ".xml");
		}

		public static string GetManifestPath(TargetPlatform platform, string serverVersion, FileConstants.Location location)
		{
			return GetAssetBundlePath(platform, location, GetTargetDir(platform));
		}

		public static string GetAssetBundlePath(TargetPlatform platform, FileConstants.Location location, string fileName)
		{
			return GetBasePath(location) + "/" + GetTargetDir(platform) + "/" + fileName;
		}

		private static string GetBasePath(FileConstants.Location location)
		{
			switch (location)
			{
				case FileConstants.Location.LOCAL:
					return FileConstants.LocalProtocol + Application.streamingAssetsPath + "/AssetBundles/" + BuildConfigData.Instance().BundlesVersion;
				case FileConstants.Location.PERSISNTANT:
					return FileConstants.LocalProtocol + Application.persistentDataPath + "/AssetBundles/" + BuildConfigData.Instance().BundlesVersion;
				default:
					return FileConstants.BaseAssetPath;
			}
		}

		private static string GetTargetDir(TargetPlatform platform)
		{
			switch (platform)
			{
				case TargetPlatform.Android:
					return FileConstants.ANDROID_TARGET_DIR;
				case TargetPlatform.IOS:
					return FileConstants.IOS_TARGET_DIR;
				default:
					return FileConstants.WINDOWS64_TARGET_DIR;
			}
		}
	}
}
