/*
 * A leaf node that stops the named coroutine on its reactor and reports success straight away.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class StopCoroutine : LeafNode
    {
        [ReactVar]
        public string coroutineName;

        protected override NodeResult ExecuteRunning()
        {
            Reactor.StopCoroutine(coroutineName);
            return NodeResult.Success;
        }
    }
}
