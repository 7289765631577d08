// Stand-in for EasyTouch, the touch-gesture input library (input of a device, not rebuilt): the gesture events the
// views subscribe to, with the gesture's start and current screen positions, finger and move since the last event. No
// touch screen: a test or a driver raises a tap or a swipe.
using System;
using UnityEngine;

public class Gesture
{
    public Vector2 startPosition;
    public Vector2 position;
    public int fingerIndex;
    public Vector2 deltaPosition;
}

public static class EasyTouch
{
    public static event Action<Gesture> On_DragStart;
    public static event Action<Gesture> On_DragEnd;
    public static event Action<Gesture> On_Drag;
    public static event Action<Gesture> On_SwipeStart;
    public static event Action<Gesture> On_SwipeEnd;
    public static event Action<Gesture> On_Swipe;
    public static event Action<Gesture> On_Cancel;
    public static event Action<Gesture> On_SimpleTap;

    /// <summary>A one-finger tap at the screen position.</summary>
    public static void SimpleTap(Vector2 position)
    {
        On_SimpleTap?.Invoke(new Gesture { startPosition = position, position = position });
    }

    /// <summary>A one-finger swipe: its start, one move by delta, and its end.</summary>
    public static void Swipe(Vector2 position, Vector2 delta)
    {
        On_SwipeStart?.Invoke(new Gesture { startPosition = position, position = position });
        On_Swipe?.Invoke(new Gesture { startPosition = position, position = position + delta, deltaPosition = delta });
        On_SwipeEnd?.Invoke(new Gesture { startPosition = position, position = position + delta, deltaPosition = delta });
    }
}
