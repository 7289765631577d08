using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;

/// <summary>
/// A friend gate of the level map: its balancing and its state (the friends who helped, locked or not).
/// </summary>
public class FriendGateVO
{
	public BalancingFriendGateVO BalancingFriendGateVO { get; set; }
	public FriendGateData FriendGateData { get; set; }

	public static bool IsLocked(FriendGateData friendGateData)
	{
		return !friendGateData.Unlocked;
	}
}
