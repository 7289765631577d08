/// <summary>
/// A friend gate of the level map.
/// </summary>
public class FriendGateVO
{
}
