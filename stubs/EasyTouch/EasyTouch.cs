// Stand-in for EasyTouch, the touch input library (no registry serves it): the gesture events the views subscribe
// to. There is no touch screen: nothing raises them.
using UnityEngine;

public class Gesture
{
    public Vector2 startPosition;
    public Vector2 position;
}

public class EasyTouch : MonoBehaviour
{
    public delegate void DragStartHandler(Gesture gesture);
    public delegate void DragHandler(Gesture gesture);
    public delegate void DragEndHandler(Gesture gesture);

    public static event DragStartHandler On_DragStart;
    public static event DragHandler On_Drag;
    public static event DragEndHandler On_DragEnd;
}
