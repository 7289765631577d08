using System;
using UnityEngine;

/// <summary>
/// Tells listeners the orientation of the screen when it changes: Refresh, run each frame, reads it from the screen's
/// size.
/// </summary>
public static class OrientationHelper
{
	private static Action<SimpleOrientationEnum> _listeners;

	public static SimpleOrientationEnum Orientation { get; private set; }

	public static void AddListener(Action<SimpleOrientationEnum> listener)
	{
		_listeners += listener;
	}

	public static void RemoveListener(Action<SimpleOrientationEnum> listener)
	{
		_listeners -= listener;
	}

	public static void Refresh()
	{
		SimpleOrientationEnum orientation = Screen.width > Screen.height ? SimpleOrientationEnum.Landscape : SimpleOrientationEnum.Portrait;
		if (orientation == Orientation) return;
		Orientation = orientation;
		if (_listeners != null) _listeners(orientation);
	}
}
