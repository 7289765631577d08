/// <summary>
/// The marketing campaign the game was installed from.
/// </summary>
public class CampaignVars
{
}
