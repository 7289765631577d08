/// <summary>
/// Creature animation states. Idle is the zero default value.
/// </summary>
public enum CreatureAnimationEnum
{
	Idle,
	Charging,
	FullyCharged,
	Activate,
	Lose,
	PlayerInteraction,
	GoodMove,
	Win,
	LastHurray,
	Bubble
}
