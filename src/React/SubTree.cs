/*
 * A decorator that passes its child's success or failure through unchanged and otherwise keeps
 * running.
 */
using UnityEngine;
using React;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class SubTree : DecoratorNode
    {
        /// <summary>
        /// The asset reference is excluded from serialization, so the guid is the part that
        /// persists with the node.
        /// </summary>
        [System.NonSerialized]
        [ReactVar]
        public ReactAsset asset;

        [ReactVar]
        public string guid;

        protected override NodeResult ExecuteRunning()
        {
            switch (GetResultFromChild(this.Child))
            {
                case NodeResult.Failure:
                    return NodeResult.Failure;
                case NodeResult.Success:
                    return NodeResult.Success;
                default:
                    return NodeResult.Continue;
            }
        }
    }
}
