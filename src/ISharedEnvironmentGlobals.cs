/// <summary>
/// Global environment description. Contains all required constants and multiple compilation instructions if necessary.
/// </summary>
public interface ISharedEnvironmentGlobals
{
    /// <summary>
    /// The URL scheme used to build server and CDN addresses.
    /// </summary>
    string Protocol { get; }

    /// <summary>
    /// Subdomain for CDN. Example: "cdn-old", "cdn", "cdn-stage"
    /// </summary>
    string CDNSubDomain { get; set; }

    string Domain { get; }

    /// <summary>
    /// Write-only; the implementation decides how it overrides the CDN address.
    /// </summary>
    string CustomCDNAbbreviation { set; }

    /// <summary>
    /// Identifies this game to the platform server.
    /// </summary>
    int GameId { get; }

    string GameTitle { get; }

    /// <summary>
    /// The actual wrestling game file name e.g. "cr". used to determine language file ("cr-de.xml") and as a subdirectory for the game-xml files ("cr")
    /// </summary>
    string GameFilename { get; }

    /// <summary>
    /// FormattedGameVersion is derived from this value.
    /// </summary>
    string GameVersion { get; }
    /// <summary>
    /// Formats the game version e.g. (v1_12_29) so it can be used as a file suffix
    /// </summary>
    string FormattedGameVersion { get; }

    int NetworkId { get; }

    string VersionText { get; }

    /// <summary>
    /// The version date stored as an integer.
    /// </summary>
    int GameVersionDate { get; }

	CampaignVars CampaignVars { get; set; }

    bool IsNewAccount { get; set; }

	/// <summary>
	/// Each balancing XML has its own version string, so the files can be refreshed independently.
	/// </summary>
	string LevelMapBalancingXmlVersion { get; set; }

	string CreaturesBalancingXmlVersion { get; set; }
	string MonetizationBalancingXmlVersion { get; set; }
}
