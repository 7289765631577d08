/// <summary>
/// Creature ability kinds. None is the zero default value.
/// </summary>
public enum CreatureAbilityEnum
{
	None,
	Destruction,
	ColorChange,
	PowerPieceCreation,
	TargetDestruction
}
