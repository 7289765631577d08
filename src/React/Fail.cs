/*
 * A leaf node that reports failure from its starting step, before any running step.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class Fail : LeafNode
    {
        protected override NodeResult ExecuteStarting()
        {
            return NodeResult.Failure;
        }
    }
}
