/// <summary>
/// Board fill modes. Full is first, so it is the zero default.
/// </summary>
public enum BoardFillModeEnum
{
	Full,
	Source,
	Live
}
