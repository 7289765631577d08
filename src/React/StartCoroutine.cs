/*
 * A leaf node that starts the named coroutine on its reactor and succeeds at once without waiting
 * for it.
 */
using System;
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class StartCoroutine : LeafNode
    {
        [ReactVar]
        public string coroutineName;

        protected override NodeResult ExecuteRunning()
        {
            Reactor.StartCoroutine(coroutineName);
            return NodeResult.Success;
        }
    }
}
