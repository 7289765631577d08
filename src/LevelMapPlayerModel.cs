using System.Collections.Generic;
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;

/// <summary>
/// The players on the level map: the player, at the current level of the game state, and the friends, each at the
/// level after the highest one they completed (the last level of the map at most).
/// </summary>
public class LevelMapPlayerModel
{
	[Inject]
	public LevelMapProgressHelper LevelMapProgressHelper { get; set; }

	[Inject]
	public IFacebookUserModel FacebookUserModel { get; set; }

	[Inject]
	public IFriendsModel FriendsModel { get; set; }

	public List<LevelMapPlayerVO> Players
	{
		get
		{
			var players = new List<LevelMapPlayerVO>
			{
				new LevelMapPlayerVO
				{
					PlatformId = FacebookUserModel.PlatformUserId ?? string.Empty,
					CurrentLevelOrdinal = LevelMapProgressHelper.GetPlayerCurrentLevel().LevelOrdinal,
					IsMyPlayer = true
				}
			};
			foreach (PublicPlayerInfo friend in FriendsModel.Friends)
			{
				players.Add(new LevelMapPlayerVO
				{
					PlatformId = friend.Credentials.PlatformUserId,
					CurrentLevelOrdinal = LevelMapProgressHelper.GetCurrentLevel(friend.LevelData).LevelOrdinal
				});
			}
			return players;
		}
	}

	public LevelMapPlayerVO GetPlayerByPlatformId(string platformId)
	{
		return Players.Find(player => player.PlatformId == platformId);
	}

	public List<LevelMapPlayerVO> GetPlayersForLevel(LevelMapLevelBalancingVO level)
	{
		return Players.FindAll(player => player.CurrentLevelOrdinal == level.LevelOrdinal);
	}
}
