/// <summary>
/// Phases of a level map transition; None is 0 and the default value.
/// </summary>
public enum LevelMapTransitionStateEnum
{
    None,
    BeforeTransition,
    InTransition,
    AfterTransition
}
