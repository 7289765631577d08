/*
 * A leaf node that reports success from its starting step.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class Success : LeafNode
    {
        protected override NodeResult ExecuteStarting()
        {
            return NodeResult.Success;
        }
    }
}
