using strange.extensions.signal.impl;
using UnityEngine;

/// <summary>
/// Counts game time and dispatches GameTickSecondsSignal once for each full second. It makes its own object on first
/// use, kept across scene loads.
/// </summary>
public class GameTickManager : MonoBehaviour
{
    private static GameTickManager _instance;
    private float _seconds;

    public static GameTickManager Instance
    {
        get
        {
            if (_instance == null)
            {
                var tickObject = new GameObject("GameTickManager");
                DontDestroyOnLoad(tickObject);
                _instance = tickObject.AddComponent<GameTickManager>();
            }
            return _instance;
        }
    }

    public readonly Signal GameTickSecondsSignal = new Signal();

    private void Update()
    {
        _seconds += Time.deltaTime;
        while (_seconds >= 1f)
        {
            _seconds -= 1f;
            GameTickSecondsSignal.Dispatch();
        }
    }
}
