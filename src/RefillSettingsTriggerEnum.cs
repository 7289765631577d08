/// <summary>
/// Refill trigger points: none (0), last hurray start, and its two waves.
/// </summary>
public enum RefillSettingsTriggerEnum
{
	None = 0,

	LastHurrayStart,
	LastHurrayWave1,
	LastHurrayWave2
}
