/// <summary>
/// Supplies fixed environment values through ISharedEnvironmentGlobals. Protocol, domain, network
/// and game ids and a version timestamp are hard-coded, and the title and version strings are
/// empty. The CDN subdomain, campaign vars, balancing XML versions and CDN abbreviation are plain
/// settable slots with no checks.
/// </summary>
public class BasicSharedEnvironmentGlobals : ISharedEnvironmentGlobals
{
	private bool isNewAccount;

	public string Protocol { get { return "https://"; } }
	public string CDNSubDomain { get; set; }

	public string Domain { get { return "studio.example"; } }
	public int NetworkId { get { return 1; } }
	public int GameId { get { return 22; } }
	public string GameTitle { get { return string.Empty; } }
	public string GameFilename { get { return string.Empty; } }
	public string GameVersion { get { return string.Empty; } }
	public string FormattedGameVersion { get { return string.Empty; } }
	public string VersionText { get { return string.Empty; } }
	public int GameVersionDate { get { return 1230764400; } }
	
	public CampaignVars CampaignVars { get; set; }

	/// <summary>
	/// Acts as a latch: once it holds true, every later set is ignored, including false. While it
	/// is false, any value is accepted.
	/// </summary>
	public bool IsNewAccount {
		get { return isNewAccount; }
		set
		{
			// Make sure it is only set once
			if (isNewAccount) return;
			isNewAccount = value;
		}
	}

	public string LevelMapBalancingXmlVersion { get; set; }
	public string CreaturesBalancingXmlVersion { get; set; }
	public string MonetizationBalancingXmlVersion { get; set; }
	public string CustomCDNAbbreviation { get; set; }
}
