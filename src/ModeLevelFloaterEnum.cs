/// <summary>
/// Distinguishes the start and win variants of the mode level floater.
/// </summary>
public enum ModeLevelFloaterEnum
{
    Start,
    Win
}
