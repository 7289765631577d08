using com.elroria.puzzlerone.common.pathconfig.builder;

namespace com.elroria.puzzlerone.common.versions.models
{
	/// <summary>
	/// The version of the server's data, which names the bundle version index to read: the build's bundles version
	/// until the server tells another.
	/// </summary>
	public class VersionsModel
	{
		public static string ServerVersionString { get; set; } = BuildConfigData.Instance().BundlesVersion;
	}
}
