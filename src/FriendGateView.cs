using System;
using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A friend gate on the map: its background and a frame for each friend who helped open it; a tap passes the gate to
/// its click action.
/// </summary>
public class FriendGateView : MonoBehaviour, IMapInteractable
{
	public FriendGateVO FriendGateVo { get; set; }

	public Action<FriendGateVO> ClickAction;

	public Image Background;

	public List<string> FriendFrames { get; private set; }

	public void SetBackground(Sprite sprite)
	{
		Background.sprite = sprite;
	}

	public void UpdateFriendFrames(List<ExternalPlatformCredential> friendCredentials)
	{
		FriendFrames = friendCredentials.ConvertAll(credential => credential.PlatformUserId);
	}

	public void OnMapInteraction()
	{
		if (ClickAction != null)
		{
			ClickAction(FriendGateVo);
		}
	}
}
