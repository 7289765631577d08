// Replacement for the React behaviour-tree library (no registry serves it): the component that runs a tree.
using System.Collections.Generic;
using UnityEngine;

namespace React
{
    /// <summary>
    /// Ticks its tree once a frame until the tree succeeds or fails. The tree is the root set on it, else the one
    /// that an IReactable component on the same object builds. Nodes reach the object's components through it.
    /// </summary>
    public class Reactor : MonoBehaviour
    {
        public Root root;

        private readonly Dictionary<string, JumpPoint> jumpPoints = new Dictionary<string, JumpPoint>();
        private bool finished;

        private void Start()
        {
            if (root == null)
            {
                IReactable reactable = GetComponent<IReactable>();
                if (reactable != null) root = reactable.BuildTree();
            }
            if (root != null) root.Enable(this);
        }

        private void Update()
        {
            if (root == null || finished) return;
            NodeResult result = root.Execute();
            finished = result == NodeResult.Success || result == NodeResult.Failure;
        }

        public T RequireComponent<T>()
        {
            return GetComponent<T>();
        }

        public JumpPoint GetJumpPoint(string name)
        {
            return jumpPoints[name];
        }

        internal void AddJumpPoint(JumpPoint jumpPoint)
        {
            jumpPoints[jumpPoint.name] = jumpPoint;
        }
    }
}
