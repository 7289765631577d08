using System.Collections.Generic;
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// The player's friends in the game, filled at the Facebook login.
/// </summary>
public class FriendsModel : IFriendsModel
{
	public List<PublicPlayerInfo> Friends { get; set; } = new List<PublicPlayerInfo>();

	/// <summary>
	/// The friends who played the level, the highest score first.
	/// </summary>
	public List<HighScoreListItemVO> HighScoresByLevelId(int levelOrdinal)
	{
		var highScores = new List<HighScoreListItemVO>();
		foreach (PublicPlayerInfo friend in Friends)
		{
			LevelState level = friend.LevelData.Find(state => state.Ordinal == levelOrdinal);
			if (level != null)
			{
				highScores.Add(new HighScoreListItemVO { PlatformUserId = friend.Credentials.PlatformUserId, Score = level.Score });
			}
		}
		highScores.Sort((a, b) => b.Score.CompareTo(a.Score));
		return highScores;
	}

	public void Reset()
	{
		Friends = new List<PublicPlayerInfo>();
	}
}
