using UnityEngine;

namespace React
{
    /* A decorator that will execute it's child continually, resetting it
     * whenever it finishes. Always returns Continue.
     */
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class Repeat : DecoratorNode
    {
        /// <summary>
        /// Resets the child after it succeeds or fails, so the next tick runs it from the start.
        /// This node never finishes on its own.
        /// </summary>
        protected override NodeResult ExecuteRunning()
        {
            switch (GetResultFromChild(this.Child))
            {
                case NodeResult.Failure:
                case NodeResult.Success:
                    this.Child.Reset();
                    return NodeResult.Continue;
                default:
                    return NodeResult.Continue;
            }
        }
    }
}
