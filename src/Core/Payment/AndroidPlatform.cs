/*
 * Android store choice, numbered from zero: Google Play, Amazon, or None.
 */
namespace Core.Payment
{
	public enum AndroidPlatform
	{
		GooglePlay = 0,
		Amazon = 1,
		None = 2
	}
}
