/// <summary>
/// Game event kinds, from PlayerCheated at value 0 to MapTransitionException at value 6.
/// </summary>
public enum EGameEventEnum
{
	PlayerCheated,
	InvalidAction,
	InvalidCommand,
	InvalidCommandMessage,
	InvalidCreatureId,
	InvalidScore,
	MapTransitionException
}
