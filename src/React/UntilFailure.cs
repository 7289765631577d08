/*
 * A decorator that reruns its child after each success and finishes only when the child fails,
 * passing that failure on.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class UntilFailure : DecoratorNode
    {
        protected override NodeResult ExecuteRunning()
        {
            switch (GetResultFromChild(this.Child))
            {
                case NodeResult.Failure:
                    return NodeResult.Failure;
                case NodeResult.Success:
                    // The reset lets the child start over on the next run.
                    this.Child.Reset();
                    return NodeResult.Continue;
                default:
                    return NodeResult.Continue;
            }
        }
    }
}
