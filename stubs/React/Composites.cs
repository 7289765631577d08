// Replacement for the React behaviour-tree library (no registry serves it): the root and the composite nodes.
using System;

namespace React
{
    /// <summary>The top of a tree; gives its child's result.</summary>
    [Serializable]
    public class Root : DecoratorNode
    {
    }

    /// <summary>Runs its children in order while they succeed.</summary>
    [Serializable]
    public class Sequence : BranchNode
    {
        protected override NodeResult NextOn
        {
            get { return NodeResult.Success; }
        }
    }

    /// <summary>Runs its children in order until one doesn't fail.</summary>
    [Serializable]
    public class Selector : BranchNode
    {
        protected override NodeResult NextOn
        {
            get { return NodeResult.Failure; }
        }
    }

    /// <summary>A sequence that JumpTo can reach by its name (the reactor finds it).</summary>
    [Serializable]
    public class JumpPoint : Sequence
    {
        public string name;

        public override void Enable(Reactor reactor)
        {
            reactor.AddJumpPoint(this);
            base.Enable(reactor);
        }
    }
}
