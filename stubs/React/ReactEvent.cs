// Replacement for the React behaviour-tree library (no registry serves it): events that trees send, and the asset
// type a sub-tree names.
using UnityEngine;

namespace React
{
    public class ReactEvent
    {
        public GameObject source;

        /// <summary>Every event sent goes to these listeners.</summary>
        public static event System.Action<ReactEvent> Received;

        public static void Send(ReactEvent ev)
        {
            if (Received != null) Received(ev);
        }
    }

    /// <summary>A tree saved as an asset; trees here are built in code, so it holds nothing.</summary>
    public class ReactAsset : ScriptableObject
    {
    }
}
