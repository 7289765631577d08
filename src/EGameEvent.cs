/// <summary>
/// Game event codes with explicit values from 0 through 6.
/// </summary>
public enum EGameEvent
{
	PlayerCheated = 0,
	InvalidAction = 1,
	InvalidCommand = 2,
	InvalidCommandMessage = 3,
	InvalidCreatureId = 4,
	StartLevelDebug = 5,
	FinishLevelDebug = 6
}
