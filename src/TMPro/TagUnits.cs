/*
 * Units a tag value can use: pixels, font units or percentage.
 */
namespace TMPro
{
	public enum TagUnits
	{
		Pixels,
		FontUnits,
		Percentage
	}
}
