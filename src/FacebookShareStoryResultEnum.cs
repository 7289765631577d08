/// <summary>
/// Results of sharing a story on Facebook; Success is the zero default.
/// </summary>
public enum FacebookShareStoryResultEnum
{
	Success,
	PermissionsMissing,
	UnhandledError,
	UnkownError
}
