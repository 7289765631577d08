// Stand-in for DOTween (DG.Tweening), the tweening library, which no registry serves: a small working replacement with
// only the members the built files call. Tweens advance with the frame loop (Time.deltaTime, after their delay) in a
// hidden [DOTween] object that survives scene loads: the eased progress is applied to the target, loops restart or go
// back and forth (-1 for ever), OnUpdate runs each frame and OnComplete at the end. DOKill stops a target's tweens. A
// path tween moves a transform along its waypoints, an equal share of the time each.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate void DOSetter<in T>(T value);

    public enum PathType
    {
        Linear,
        CatmullRom
    }

    public enum PathMode
    {
        Ignore,
        Full3D
    }

    public enum Ease
    {
        Linear,
        OutSine,
        InOutSine
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public class Tween
    {
        internal object target;
        internal float delay;
        internal float duration;
        internal float elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        /// <summary>
        /// A tween made without SetEase keeps Linear here, the enum's first value, while DOTween
        /// eases such a tween with OutQuad by default.
        /// </summary>
        internal Ease ease;
        internal Action<float> apply;
        internal TweenCallback onUpdate;
        internal TweenCallback onComplete;

        /// <summary>Moves the tween on by the time given; false once it has ended.</summary>
        internal virtual bool Advance(float deltaTime)
        {
            if (delay > 0f)
            {
                delay -= deltaTime;
                if (delay > 0f) return true;
                deltaTime = -delay;
            }
            elapsed += deltaTime;
            int loop = duration > 0f ? (int)(elapsed / duration) : int.MaxValue;
            bool ended = loops >= 0 && loop >= loops;
            float t = ended ? 1f : (elapsed - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && (ended ? loops - 1 : loop) % 2 == 1) t = 1f - t;
            apply(Eased(t));
            onUpdate?.Invoke();
            if (!ended) return true;
            onComplete?.Invoke();
            return false;
        }

        private float Eased(float t)
        {
            switch (ease)
            {
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2f;
                default: return t;
            }
        }
    }

    public class Tweener : Tween
    {
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return DOTween.Add(new Tweener { target = target, duration = duration, apply = t => target.localPosition = start + (endValue - start) * t });
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return DOTween.Add(new Tweener { target = target, duration = duration, apply = t => target.position = start + (endValue - start) * t });
        }

        /// <summary>Moves by the amount, adding onto the other tweens that move the target.</summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration)
        {
            float last = 0f;
            return DOTween.Add(new Tweener
            {
                target = target,
                duration = duration,
                apply = t =>
                {
                    target.localPosition += byValue * (t - last);
                    last = t;
                }
            });
        }

        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            var points = new List<Vector3> { target.position };
            points.AddRange(path);
            return DOTween.Add(new Tweener
            {
                target = target,
                duration = duration,
                apply = t =>
                {
                    // pathType and pathMode are ignored, so each leg is a straight line even for
                    // CatmullRom, which DOTween curves through the points; DOTween also times the
                    // legs by their length.
                    float along = t * (points.Count - 1);
                    int from = Mathf.Min((int)along, points.Count - 2);
                    if (from >= 0) target.position = points[from] + (points[from + 1] - points[from]) * (along - from);
                }
            });
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            // complete is ignored, so the tweens stop where they are. DOTween, given true, first
            // sets them to their end and calls OnComplete.
            return DOTween.Kill(target);
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> running = new List<Tween>();
        private static DOTweenComponent component;

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Add(new Tweener { duration = duration, apply = t => setter(startValue + (endValue - startValue) * t) });
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (component == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                component = go.AddComponent<DOTweenComponent>();
            }
            running.Add(tween);
            return tween;
        }

        internal static int Kill(object target)
        {
            return running.RemoveAll(tween => tween.target == target);
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in running.ToArray())
            {
                if (running.Contains(tween) && !tween.Advance(deltaTime)) running.Remove(tween);
            }
        }
    }

    /// <summary>Runs the tweens once a frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }
}
