/*
 * Loads the episode list once, after injection, and derives one friend gate for each episode,
 * taking both the gate's ordinal id and its gate id from the episode id. Lookups work in two ways:
 * by episode id, and by ordinal, the 1-based position in the list as parsed. Gates are matched to
 * episodes either by object identity or by comparing their ordinal id with an episode id.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using UnityEngine;

/// <summary>
/// The episodes of the level map, read from Config/LevelMap/episodes when made, and their friend gates: each episode
/// ends at the gate with its id.
/// </summary>
public class EpisodesModel : IEpisodesModel
{
	public const string EpisodesFile = "Config/LevelMap/episodes";

	[Inject]
	public IEpisodesXMLParser EpisodesXMLParser { get; set; }

	public List<BalancingEpisodeVO> Episodes { get; set; }
	public List<FriendGateVO> FriendGateVos { get; set; }
	public BalancingEpisodeVO LastActiveEpisode { get; set; }

	[PostConstruct]
	public void Load()
	{
		// A missing resource gives null from Resources.Load, and reading .text on it throws.
		Episodes = EpisodesXMLParser.Parse(XDocument.Parse(((TextAsset)Resources.Load(EpisodesFile)).text).Root);
		FriendGateVos = Episodes.ConvertAll(episode => new FriendGateVO
		{
			BalancingFriendGateVO = new BalancingFriendGateVO { Episode = episode, OrdinalId = episode.Id },
			FriendGateData = new FriendGateData { FriendGateId = (uint)episode.Id }
		});
	}

	public BalancingEpisodeVO GetEpisodeById(int episodeId)
	{
		return Episodes.Find(episode => episode.Id == episodeId);
	}

	public int GetEpisodeAnimationSetCount(BalancingEpisodeVO balancingEpisodeVo)
	{
		return balancingEpisodeVo.AnimationSetCount;
	}

	public int GetEpisodeOrdinal(BalancingEpisodeVO balancingEpisodeVo)
	{
		// An episode not in the list gets IndexOf -1, so ordinal 0, which GetEpisodeByOrdinal
		// turns into null.
		return Episodes.IndexOf(balancingEpisodeVo) + 1;
	}

	public BalancingEpisodeVO GetEpisodeByOrdinal(int ordinal)
	{
		// Valid ordinals are 1 to Count; anything else gives null instead of throwing. With three
		// episodes, ordinal 4 gives null and ordinal 3 gives the third.
		return ordinal >= 1 && ordinal <= Episodes.Count ? Episodes[ordinal - 1] : null;
	}

	public FriendGateVO GetFriendGateByEpisode(BalancingEpisodeVO balancingEpisodeVo)
	{
		return FriendGateVos.Find(gate => gate.BalancingFriendGateVO.Episode == balancingEpisodeVo);
	}

	public FriendGateVO GetFriendGateUnlockingEpisode(BalancingEpisodeVO balancingEpisodeVo)
	{
		// The gate that unlocks an episode is the gate ending the one before it; for the first
		// episode the ordinal is 0, so the result is null.
		BalancingEpisodeVO previous = GetEpisodeByOrdinal(GetEpisodeOrdinal(balancingEpisodeVo) - 1);
		return previous != null ? GetFriendGateByEpisode(previous) : null;
	}

	public FriendGateVO GetNextGate(int episodeId)
	{
		// Returns the first gate in list order whose ordinal id is at least episodeId. With ids 1,
		// 2 and 3, an episodeId of 2 gives episode 2's gate.
		return FriendGateVos.Find(gate => gate.BalancingFriendGateVO.OrdinalId >= episodeId);
	}

	public FriendGateVO GetFriendGateByOrdinalEpisodeId(int episodeId)
	{
		return FriendGateVos.Find(gate => gate.BalancingFriendGateVO.OrdinalId == episodeId);
	}

	public BalancingEpisodeVO GetNextEpisode(int currentEpisodeId)
	{
		// An unknown id gives a null episode, ordinal 0, then ordinal 1, so the result is the
		// first episode, not null.
		return GetEpisodeByOrdinal(GetEpisodeOrdinal(GetEpisodeById(currentEpisodeId)) + 1);
	}

	public BalancingEpisodeVO GetEpisodeByLevelOrdinal(int ordinal)
	{
		// Both bounds are inclusive; the first matching episode wins, and null is returned when no
		// range holds the ordinal.
		return Episodes.Find(episode => episode.FirstLevelOrdinal <= ordinal && ordinal <= episode.LastLevelOrdinal);
	}
}
