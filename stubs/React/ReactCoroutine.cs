// Replacement for the React behaviour-tree library (no registry serves it): a task an Action node runs, written as
// OnStart, OnContinue and OnFinish.
using System.Collections;
using System.Collections.Generic;

namespace React
{
    /// <summary>
    /// Each step gives OnStart's result the first time, then OnContinue's; CallAgainThisFrame calls OnContinue at
    /// once. A result other than Continue or Waiting ends it, and OnFinish runs (also when it is disposed before).
    /// </summary>
    public abstract class ReactCoroutine : IEnumerator<NodeResult>
    {
        private bool started, finished;

        public NodeResult Current { get; private set; }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        protected virtual NodeResult OnStart()
        {
            return NodeResult.CallAgainThisFrame;
        }

        protected virtual NodeResult OnContinue()
        {
            return NodeResult.Success;
        }

        protected virtual void OnFinish()
        {
        }

        public bool MoveNext()
        {
            if (finished) return false;
            Current = started ? OnContinue() : OnStart();
            started = true;
            while (Current == NodeResult.CallAgainThisFrame) Current = OnContinue();
            if (Current != NodeResult.Continue && Current != NodeResult.Waiting) Dispose();
            return true;
        }

        public void Reset()
        {
            Dispose();
            started = finished = false;
        }

        public void Dispose()
        {
            if (!started || finished) return;
            finished = true;
            OnFinish();
        }
    }
}
