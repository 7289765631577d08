/// <summary>
/// Settings of the board's engine: UseThreads runs the beat calculation on a pool thread.
/// </summary>
public static class PuzzlerSettings
{
	public static bool UseThreads { get; set; }
}
