/*
 * Holds the fixed URLs and per-platform directory names used for file loading. It builds the asset
 * base path from the build config singleton and splits hashed bundle file names into a plain name
 * and a hash.
 */
using System.IO;
using com.elroria.puzzlerone.common.pathconfig.builder;
using UnityEngine;

namespace com.elroria.puzzlerone.common.fileLoading.constants
{
	using System.Text.RegularExpressions;

	public static class FileConstants
	{
		public enum Location
		{
			PERSISNTANT,
			LOCAL,
			REMOTE
		}

	    public const string VersionFilePath = "http://filetest.internal.example/web/warlandsMobile/versionConfig/versions.txt";
		public const string LocalProtocol = "file://";
		public const string BalancingPath = "http://www.xmlfiles.com/examples/note.xml";
		public const string LocalizationPath = "http://www.xmlfiles.com/examples/simple.xml";
		public const string LogoPath = "http://static.studio.example/wp-content/uploads/2015/01/ogimage.jpg";

		public const string WINDOWS64_TARGET_DIR = "windows64";
		public const string IOS_TARGET_DIR = "ios";
		public const string ANDROID_TARGET_DIR = "android";

	    /// <summary>
	    /// Recomputed on every read as ServerBundlePath, a slash, then BundlesVersion, so it always
	    /// follows the current BuildConfigData instance.
	    /// </summary>
	    public static string BaseAssetPath
	    {
	        get { return BuildConfigData.Instance().ServerBundlePath + "/" + BuildConfigData.Instance().BundlesVersion; }
	    }

		/// <summary>
		/// Evaluated once, when the class first initializes, under Unity's persistent data
		/// directory; Path.GetFileName returns the plain name unchanged.
		/// </summary>
		public static readonly string SplitrunCachePath = Path.Combine(Application.persistentDataPath, Path.GetFileName("SplitrunCache-p.bin"));
        public const string serverPath = "https://fs-ak.studio.example/casualstudio/alittlelost_mobile/assets/";
        public const string RemoteConfigPath = "https://fs-ak.studio.example/casualstudio/alittlelost_mobile/RemoteConfig.xml";


		/// <summary>
		/// Anchored at the start: word characters or slashes, an underscore, then exactly 32
		/// lowercase letters or digits, captured as group 2.
		/// </summary>
		private static readonly Regex versionLineMatcher = new Regex(@"^([\/\w]+)_([a-z0-9]{32})");

		/// <summary>
		/// The version comes from regex group 2 and the name is everything before the last
		/// underscore. For example, "ui/menu_" followed by a 32-character hash gives the name
		/// "ui/menu". Input that does not match leaves the collection empty, so mc[0] throws.
		/// </summary>
		public static void DissectFileName(string fileNameWithHash, out string fileName, out string version)
		{
			MatchCollection mc = versionLineMatcher.Matches(fileNameWithHash);
			version = mc[0].Groups[2].ToString();
			fileName = fileNameWithHash.Substring(0, fileNameWithHash.LastIndexOf('_'));
		}
	}
}
