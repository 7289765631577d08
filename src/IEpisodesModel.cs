/*
 * Declares the episode store: settable lists of episodes and friend gates and the last active
 * episode. It also offers lookups between episodes, their ordinals, level ordinals and friend
 * gates.
 */
using System.Collections.Generic;

public interface IEpisodesModel
{
	List<BalancingEpisodeVO> Episodes { get; set; }
	List<FriendGateVO> FriendGateVos { get; set; }
	BalancingEpisodeVO LastActiveEpisode { get; set; }

	BalancingEpisodeVO GetEpisodeById(int episodeId);
	int GetEpisodeAnimationSetCount(BalancingEpisodeVO balancingEpisodeVo);
	int GetEpisodeOrdinal(BalancingEpisodeVO balancingEpisodeVo);
	BalancingEpisodeVO GetEpisodeByOrdinal(int ordinal);
	FriendGateVO GetFriendGateByEpisode(BalancingEpisodeVO balancingEpisodeVo);
	FriendGateVO GetFriendGateUnlockingEpisode(BalancingEpisodeVO balancingEpisodeVo);
	/// <summary>
	/// Some lookups take an int id and others take the episode object, so callers pick the overload
	/// by what they hold.
	/// </summary>
	FriendGateVO GetNextGate(int episodeId);
	FriendGateVO GetFriendGateByOrdinalEpisodeId(int episodeId);
	BalancingEpisodeVO GetNextEpisode(int currentEpisodeId);
	BalancingEpisodeVO GetEpisodeByLevelOrdinal(int ordinal);
}
