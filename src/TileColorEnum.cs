/// <summary>
/// Tile colour set, listed alphabetically with implicit values from 0.
/// </summary>
public enum TileColorEnum
{
    Blue,
    Dark,
    Green,
    Light,
    Orange,
    Red,
    Violet,
    Yellow
}
