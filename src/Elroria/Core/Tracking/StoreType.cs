/*
 * Store codes run from ITUNES at 1 to FACEBOOK at 6, so default(StoreType) is the unnamed value 0.
 */
namespace Elroria.Core.Tracking
{
	public enum StoreType
	{
		ITUNES = 1,
		GOOGLEPLAY = 2,
		AMAZON = 3,
		WILDTANGENT = 4,
		QH360 = 5,
		FACEBOOK = 6
	}
}
