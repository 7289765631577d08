/// <summary>
/// Scenes the game can load; Root is 0 and the default value.
/// </summary>
public enum SceneTypeEnum
{
    Root,
    Welcome,
    Map,
    Board
}
