/// <summary>
/// Three test identifiers, LRT, RT and RRT, numbered 0 to 2.
/// </summary>
public enum ReactTests
{
    LRT,
    RT,
    RRT
}
