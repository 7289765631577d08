/*
 * A leaf node that stamps its reactor's game object as the configured event's source, sends that
 * event, and then succeeds.
 */
using UnityEngine;
using React;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class SendEvent : LeafNode
    {
        [ReactVar]
        public System.Type reactEventType;

        [ReactVar]
        public ReactEvent ev;

        protected override NodeResult ExecuteRunning()
        {
            ev.source = Reactor.gameObject;
            ReactEvent.Send(ev);
            return NodeResult.Success;
        }
    }
}
