/// <summary>
/// Kinds of cutout in the tutorial overlay; Custom is 0 and the default value.
/// </summary>
public enum TutorialOverlayCutoutType
{
    Custom,
    Match,
    Creature
}
