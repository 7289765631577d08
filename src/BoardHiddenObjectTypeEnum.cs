/// <summary>
/// Kinds of hidden board object. None is the zero default value.
/// </summary>
public enum BoardHiddenObjectTypeEnum
{
	None,
	MiniMonster
}
