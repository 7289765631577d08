// Replacement for the React behaviour-tree library (no registry serves it): the node base classes the node files derive from.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace React
{
    /// <summary>
    /// A node of the tree. The first Execute runs ExecuteStarting, later ones ExecuteRunning, until Reset;
    /// CallAgainThisFrame runs ExecuteRunning again at once.
    /// </summary>
    [Serializable]
    public abstract class BaseNode
    {
        [NonSerialized]
        private bool running;

        public Reactor Reactor { get; private set; }

        public NodeResult Execute()
        {
            NodeResult result;
            if (running)
            {
                result = ExecuteRunning();
            }
            else
            {
                running = true;
                result = ExecuteStarting();
            }
            while (result == NodeResult.CallAgainThisFrame)
            {
                result = ExecuteRunning();
            }
            return result;
        }

        protected virtual NodeResult ExecuteStarting()
        {
            return NodeResult.CallAgainThisFrame;
        }

        protected virtual NodeResult ExecuteRunning()
        {
            return NodeResult.Success;
        }

        public virtual void Reset()
        {
            running = false;
        }

        /// <summary>Called once the node belongs to a reactor, before its first tick.</summary>
        public virtual void OnEnable()
        {
        }

        /// <summary>Gives this node and those below it their reactor and enables them.</summary>
        public virtual void Enable(Reactor reactor)
        {
            Reactor = reactor;
            OnEnable();
        }

        public virtual Color NodeColor
        {
            get { return Color.white; }
        }

        public virtual string IconName
        {
            get { return null; }
        }
    }

    /// <summary>A node with one child; by itself it passes the child's result on.</summary>
    [Serializable]
    public class DecoratorNode : BaseNode
    {
        public BaseNode Child;

        protected NodeResult GetResultFromChild(BaseNode child)
        {
            return child.Execute();
        }

        protected override NodeResult ExecuteRunning()
        {
            return GetResultFromChild(Child);
        }

        public override void Reset()
        {
            base.Reset();
            if (Child != null) Child.Reset();
        }

        public override void Enable(Reactor reactor)
        {
            base.Enable(reactor);
            if (Child != null) Child.Enable(reactor);
        }
    }

    /// <summary>
    /// A node with children, run in order: a child giving NextOn moves on to the next one, any other result is
    /// the node's own; after the last child the node gives NextOn.
    /// </summary>
    [Serializable]
    public abstract class BranchNode : BaseNode
    {
        public List<BaseNode> children = new List<BaseNode>();

        [NonSerialized]
        private int index;

        protected abstract NodeResult NextOn { get; }

        public BaseNode FirstChild()
        {
            return children[0];
        }

        protected override NodeResult ExecuteRunning()
        {
            for (; index < children.Count; index++)
            {
                NodeResult result = children[index].Execute();
                if (result != NextOn) return result;
            }
            return NextOn;
        }

        public override void Reset()
        {
            base.Reset();
            index = 0;
            foreach (BaseNode child in children) child.Reset();
        }

        public override void Enable(Reactor reactor)
        {
            base.Enable(reactor);
            foreach (BaseNode child in children) child.Enable(reactor);
        }
    }

    /// <summary>Runs the task that GetTask gives, one step a tick; the step's result is the node's.</summary>
    [Serializable]
    public abstract class Action : LeafNode
    {
        [NonSerialized]
        private IEnumerator<NodeResult> task;

        protected abstract IEnumerator<NodeResult> GetTask();

        protected override NodeResult ExecuteStarting()
        {
            task = GetTask();
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            return task.MoveNext() ? task.Current : NodeResult.Success;
        }

        /// <summary>Ends a task still running (a ReactCoroutine then finishes).</summary>
        public override void Reset()
        {
            if (task != null) task.Dispose();
            task = null;
            base.Reset();
        }
    }

    [Serializable]
    public abstract class Condition : LeafNode
    {
        protected abstract bool ConditionCheck();

        protected override NodeResult ExecuteRunning()
        {
            return ConditionCheck() ? NodeResult.Success : NodeResult.Failure;
        }
    }

    [Serializable]
    public abstract class Function : LeafNode
    {
        protected abstract void ExecuteFunction();

        protected override NodeResult ExecuteRunning()
        {
            ExecuteFunction();
            return NodeResult.Success;
        }
    }
}

/// <summary>The base of the generated function nodes.</summary>
[Serializable]
public abstract class Function : React.Function
{
}

/// <summary>
/// The base of the generated If nodes: fails when its condition doesn't hold, else runs its child (succeeds when it
/// has none).
/// </summary>
[Serializable]
public abstract class IfBase : React.DecoratorNode
{
    protected abstract bool ConditionCheck();

    protected override React.NodeResult ExecuteStarting()
    {
        if (!ConditionCheck()) return React.NodeResult.Failure;
        return Child == null ? React.NodeResult.Success : base.ExecuteStarting();
    }
}
