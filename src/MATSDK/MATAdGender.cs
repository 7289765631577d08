/*
 * Gender values for ads, with UNKNOWN as the zero default.
 */
namespace MATSDK
{
	public enum MATAdGender
	{
		UNKNOWN,
		MALE,
		FEMALE
	}
}
