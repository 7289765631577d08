/// <summary>
/// Teleporter group labels: None first, then A through G.
/// </summary>
public enum TeleporterGroupEnum
{
    None,
    A,
    B,
    C,
    D,
    E,
    F,
    G
}
