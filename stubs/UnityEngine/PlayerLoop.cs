// Stand-in for the Unity engine (not rebuilt): the frame loop that the host drives in Unity's place.
// Messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, OnApplicationPause, OnApplicationQuit)
// are found by name, as Unity does, and an exception in one is logged and does not stop the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly HashSet<MonoBehaviour> enabledNow = new HashSet<MonoBehaviour>();
        private static readonly List<Object> pendingDestroy = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static readonly List<Action> posted = new List<Action>();

        /// <summary>Runs the action at the start of the next frame, on the frame loop's thread (from any thread).</summary>
        public static void Post(Action action)
        {
            lock (posted) posted.Add(action);
        }

        /// <summary>Runs one frame: Start of new behaviours, Update, coroutines, LateUpdate, end-of-frame coroutines, destruction.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            Action[] now;
            lock (posted)
            {
                now = posted.ToArray();
                posted.Clear();
            }
            foreach (var action in now) action();
            foreach (var b in Live())
            {
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (var b in Live())
            {
                if (b.started && b.isActiveAndEnabled) Send(b, "Update");
            }
            StepCoroutines(false);
            foreach (var b in Live())
            {
                if (b.started && b.isActiveAndEnabled) Send(b, "LateUpdate");
            }
            StepCoroutines(true);
            foreach (var obj in pendingDestroy.ToArray())
            {
                DestroyNow(obj);
            }
            pendingDestroy.Clear();
        }

        /// <summary>Sends OnApplicationQuit to every behaviour, as Unity does when the player quits.</summary>
        public static void Quit()
        {
            foreach (var b in Live())
            {
                Send(b, "OnApplicationQuit");
            }
        }

        public static void Pause(bool paused)
        {
            foreach (var b in Live())
            {
                Send(b, "OnApplicationPause", paused);
            }
        }

        /// <summary>
        /// Destroys every object, the kept ones too, resets the clock and forgets the preferences read: a fresh player
        /// for the next run.
        /// </summary>
        public static void Reset()
        {
            foreach (var root in roots.ToArray())
            {
                DestroyNow(root);
            }
            pendingDestroy.Clear();
            lock (posted) posted.Clear();
            Time.Reset();
            PlayerPrefs.Reset();
            Application.IsQuitting = false;
        }

        internal static IEnumerable<GameObject> Roots()
        {
            return roots.ToArray();
        }

        internal static void UnloadScene()
        {
            foreach (var root in roots.ToArray())
            {
                if (!root.keepOnLoad) DestroyNow(root);
            }
        }

        internal static void AddRoot(GameObject go)
        {
            if (!roots.Contains(go)) roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            roots.Remove(go);
        }

        internal static void Added(Component component)
        {
            if (component is MonoBehaviour b)
            {
                behaviours.Add(b);
                Refresh(b);
            }
        }

        internal static void OnActiveChanged(GameObject go)
        {
            foreach (var b in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                Refresh(b);
            }
        }

        internal static void OnEnabledChanged(Behaviour behaviour)
        {
            if (behaviour is MonoBehaviour b) Refresh(b);
        }

        private static void Refresh(MonoBehaviour b)
        {
            if (b.destroyed || !b.gameObject.activeInHierarchy)
            {
                if (enabledNow.Remove(b))
                {
                    b.StopAllCoroutines();
                    Send(b, "OnDisable");
                }
                return;
            }
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            bool on = b.enabled && b.gameObject.activeInHierarchy && !b.destroyed;
            if (on && enabledNow.Add(b)) Send(b, "OnEnable");
            else if (!on && enabledNow.Remove(b)) Send(b, "OnDisable");
        }

        internal static void Destroy(Object obj, bool immediate)
        {
            if (obj == null) return;
            if (immediate) DestroyNow(obj);
            else if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        /// <summary>
        /// A Transform passed alone is left as it is, with no error, unlike Unity, which refuses to
        /// destroy a Transform and logs an error.
        /// </summary>
        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform)
                {
                    DestroyNow(child.gameObject);
                }
                foreach (var c in go.components.ToArray())
                {
                    DestroyComponent(c);
                }
                go.destroyed = true;
                if (go.transform.parent != null) go.transform.SetParent(null);
                roots.Remove(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b)
            {
                b.StopAllCoroutines();
                if (enabledNow.Remove(b)) Send(b, "OnDisable");
                if (b.awoken) Send(b, "OnDestroy");
                behaviours.Remove(b);
            }
            c.destroyed = true;
        }

        private static MonoBehaviour[] Live()
        {
            return behaviours.Where(b => !b.destroyed).ToArray();
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (var b in Live())
            {
                // A disabled behaviour's coroutines are paused here and resume when it is enabled
                // again, unlike Unity, where disabling a behaviour leaves its coroutines running.
                if (!b.isActiveAndEnabled) continue;
                foreach (var c in b.coroutines.ToArray())
                {
                    if (c.atEndOfFrame == endOfFrame && (endOfFrame || c.steppedFrame != Time.frameCount) && !c.IsDone && !c.Waiting) c.Step();
                }
            }
        }

        internal static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && !m.IsAbstract);
            }
            messages[(type, name)] = found;
            return found;
        }

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var method = FindMessage(b.GetType(), message);
            if (method == null) return;
            try
            {
                method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
