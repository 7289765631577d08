// Stand-in for EasyTouch, the touch-gesture input library (input of a device, not rebuilt): the gesture events the
// views subscribe to, with the gesture's start and current screen positions. No touch screen raises them.
using System;
using UnityEngine;

public class Gesture
{
    public Vector2 startPosition;
    public Vector2 position;
}

public static class EasyTouch
{
    public static event Action<Gesture> On_DragStart;
    public static event Action<Gesture> On_DragEnd;
    public static event Action<Gesture> On_Drag;
}
