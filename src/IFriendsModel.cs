/*
 * Declares a list of friends' public player info, high score items for a level ordinal, and a
 * reset.
 */
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;
using System.Collections.Generic;

public interface IFriendsModel
{
	List<PublicPlayerInfo> Friends { get; set; }

	List<HighScoreListItemVO> HighScoresByLevelId(int levelOrdinal);
	void Reset();
}
