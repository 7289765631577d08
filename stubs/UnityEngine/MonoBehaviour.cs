// Stand-in for the Unity engine (not rebuilt): MonoBehaviour, coroutines and the yield instructions the built files use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        /// <summary>
        /// A name that matches no method gives a null reference here, unlike Unity, which logs an
        /// error and starts nothing.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            var method = PlayerLoop.FindMessage(GetType(), methodName);
            return StartCoroutine((IEnumerator)method.Invoke(this, null));
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine?.Stop();
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.Runs(routine)) c.Stop();
            }
        }

        /// <summary>
        /// This stops every coroutine whose method has that name, even one started from an
        /// IEnumerator, unlike Unity, which stops only coroutines started by name.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.MethodName == methodName) c.Stop();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (var c in coroutines.ToArray())
            {
                c.Stop();
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>Waits in scaled game time.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A running routine: a stack of enumerators, so that a yielded IEnumerator runs nested and its parent resumes when it ends.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private readonly MonoBehaviour _owner;
        private float _resumeAt = -1;
        private Coroutine _waitFor;
        internal bool atEndOfFrame;
        internal int steppedFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            _stack.Push(routine);
            MethodName = routine.GetType().Name.Split('>')[0].TrimStart('<');
        }

        internal string MethodName { get; }

        public bool IsDone { get; private set; }

        internal bool Runs(IEnumerator routine)
        {
            return _stack.Contains(routine);
        }

        internal void Stop()
        {
            IsDone = true;
            _owner.coroutines.Remove(this);
        }

        internal bool Waiting
        {
            get
            {
                if (_waitFor != null && !_waitFor.IsDone) return true;
                return _resumeAt >= 0 && Time.time < _resumeAt;
            }
        }

        /// <summary>Runs the routine up to its next yield.</summary>
        internal void Step()
        {
            steppedFrame = Time.frameCount;
            _waitFor = null;
            _resumeAt = -1;
            atEndOfFrame = false;
            while (!IsDone)
            {
                var top = _stack.Peek();
                if (!top.MoveNext())
                {
                    _stack.Pop();
                    if (_stack.Count == 0) Stop();
                    continue;
                }
                switch (top.Current)
                {
                    case IEnumerator nested:
                        _stack.Push(nested);
                        continue;
                    case Coroutine other:
                        _waitFor = other;
                        break;
                    case WaitForSeconds wait:
                        _resumeAt = Time.time + wait.seconds;
                        break;
                    case WaitForEndOfFrame _:
                        atEndOfFrame = true;
                        break;
                }
                return;
            }
        }
    }
}
