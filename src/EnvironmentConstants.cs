/// <summary>
/// Static environment settings. The server address, port and life regeneration seconds are read
/// from PuzzlerGameConstants when the class initializes. It also holds tracking ids, SDK debug
/// switches, store and social object id strings, and the asset bundle path segment.
/// </summary>
public class EnvironmentConstants
{
	public static int[] FacebookAppIdIndexes = new[] { 0, 1, 3, 2 };

	public const bool useTestPELSALIATrackingInstanceId = false;
	public const int PELSALIATrackingGameId = 22;

	public static string GameServerAddressIp = PuzzlerGameConstants.LIVE_SERVER_LOADBALANCER;
	public static int GameServerAddressPort = PuzzlerGameConstants.SERVER_PORT;
	/// <summary>
	/// Readonly, so getLifeRegenerationSeconds(true) runs once, at type initialization.
	/// </summary>
	public static readonly int SecondsToGainLife = PuzzlerGameConstants.getLifeRegenerationSeconds(true);

	public static float SOCKET_RELIABILITY_TIMEOUT = 5;

	public const string EnvironmentId = "p";

	public static bool TUNE_SDK_DEBUG = false;
	public static bool NANIGANS_SDK_DEBUG = false;

	public const string FacebookLifeObjectId = "FACEBOOK_LIFE_OBJECT_ID";
	public const string FacebookGateObjectId = "FACEBOOK_GATE_OBJECT_ID";
	public const string iTunesAppId = "ITUNES_APP_ID";

	public const string assetBundlesPath = "live";
}
