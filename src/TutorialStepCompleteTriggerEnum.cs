/// <summary>
/// Events that can complete a tutorial step, from dialogs to a fully charged creature.
/// </summary>
public enum TutorialStepCompleteTriggerEnum
{
	Dialog,
	Match,
	Goal,
	CreatureActivate,
	Scroll,
	CreatureFocused,
	CreatureFullyCharged
}
