/// <summary>
/// Objective piece kinds: ones moved by gravity and ones pulled.
/// </summary>
public enum ObjectivePieceTypeEnum
{
    GravityObject,
    PullObject
}
