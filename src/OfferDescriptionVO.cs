/// <summary>
/// A private offer of the player, as the running offers list it.
/// </summary>
public class OfferDescriptionVO
{
}
