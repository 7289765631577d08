/// <summary>
/// Board directions. None is the zero default and Down is 1.
/// </summary>
public enum BoardDirectionEnum
{
	None,
	Down,
	Left,
	Up,
	Right
}
