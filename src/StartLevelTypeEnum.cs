/// <summary>
/// Whether a level is entered fresh or as a retry.
/// </summary>
public enum StartLevelTypeEnum {
    Start,
    Retry
}
