/*
 * A decorator that reruns its child after each failure and finishes only when the child succeeds,
 * passing that success on.
 */
using System;
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class UntilSuccess : DecoratorNode
    {
        protected override NodeResult ExecuteRunning()
        {
            switch (GetResultFromChild(this.Child))
            {
                case NodeResult.Failure:
                    // The reset lets the child start over on the next run.
                    this.Child.Reset();
                    return NodeResult.Continue;
                case NodeResult.Success:
                    return NodeResult.Success;
                default:
                    return NodeResult.Continue;
            }
        }
    }
}
