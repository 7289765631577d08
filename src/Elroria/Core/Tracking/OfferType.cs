
/*
 * Offer kinds for tracking, with explicit integer values starting at 1.
 */
namespace Elroria.Core.Tracking
{
	public enum OfferType : int
	{
		PRIVATE_OFFERS = 1,
		GLOBAL_OFFERS = 2
	}
	
}
