/*
 * A leaf node that runs the first child of a named jump point in its place, passing on that
 * child's result as its own.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class JumpTo : LeafNode
    {
        [ReactVar]
        public string name;
        BaseNode target;

        protected override NodeResult ExecuteStarting()
        {
            // The target is looked up and reset on every start, so each jump runs the subtree from
            // its beginning.
            target = Reactor.GetJumpPoint(name).FirstChild();
            target.Reset();
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            return target.Execute();
        }

        public override Color NodeColor
        {
            get { return Color.yellow; }
        }
    }
}
