/*
 * Keeps one gate view for each episode id, parents the gates under this object and logs each gate
 * tap with the gate's ordinal and lock state.
 */
using System.Collections.Generic;
using com.elroria.cyleNor;
using UnityEngine;

/// <summary>
/// Holds the friend gates of the map by episode id.
/// </summary>
public class FriendGateContainerView : MonoBehaviour
{
	private readonly Dictionary<int, FriendGateView> _friendGates = new Dictionary<int, FriendGateView>();

	public Dictionary<int, FriendGateView> FriendGates
	{
		get { return _friendGates; }
	}

	public void AddFriendGate(int episodeId, FriendGateView friendGateView, Transform friendGateTransform)
	{
		friendGateTransform.SetParent(transform);
		// Adding a gate for an episode that already has one replaces the stored view, but the
		// earlier transform stays parented here.
		_friendGates[episodeId] = friendGateView;
	}

	public void FriendGateClickHandler(FriendGateVO friendGateVo)
	{
		CyleNor.Log("Friend gate " + friendGateVo.BalancingFriendGateVO.OrdinalId + " tapped, locked: " + FriendGateVO.IsLocked(friendGateVo.FriendGateData), LogMessageType.UI);
	}
}
