/// <summary>
/// Booster kinds. Cross and ColorEater follow Hammer as 400001 and 400002, while ExtraMoves is 4.
/// </summary>
public enum BoosterTypeEnum
{
	None = -1,
	Hammer = 400000,
	Cross,
	ColorEater,
	ExtraMoves = 4
}
