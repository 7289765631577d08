using System;
using UnityEngine;

/// <summary>
/// A level's marker on the map: a tap on it passes its level ordinal to its click action.
/// </summary>
public class LevelMarkerView : MonoBehaviour, IMapInteractable
{
	public int LevelOrdinal { get; set; }

	public Action<int> ClickAction;

	public void OnMapInteraction()
	{
		if (ClickAction != null)
		{
			ClickAction(LevelOrdinal);
		}
	}
}
