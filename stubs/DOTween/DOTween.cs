// Replacement for DOTween (DG.Tweening), which no registry serves: the tweens the game starts, advanced by the frame
// loop (a [DOTween] object's Update, as DOTween's own): a delay, the eased progress applied to the target, loops
// (restarting or going back and forth; -1 for ever), then OnComplete. DOKill stops a target's tweens.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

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

    public class Tweener
    {
        private readonly System.Action<float> _apply;
        private readonly float _duration;
        internal readonly object Target;
        private float _elapsed;
        private float _delay;
        private int _loops = 1;
        private LoopType _loopType;
        private Ease _ease;
        private TweenCallback _onUpdate;
        private TweenCallback _onComplete;

        internal Tweener(object target, System.Action<float> apply, float duration)
        {
            Target = target;
            _apply = apply;
            _duration = duration;
            DOTweenComponent.Add(this);
        }

        public Tweener OnUpdate(TweenCallback action)
        {
            _onUpdate = action;
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            _onComplete = action;
            return this;
        }

        public Tweener SetEase(Ease ease)
        {
            _ease = ease;
            return this;
        }

        public Tweener SetLoops(int loops, LoopType loopType)
        {
            _loops = loops;
            _loopType = loopType;
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            _delay = delay;
            return this;
        }

        /// <summary>Moves the tween on; true once it is complete.</summary>
        internal bool Advance(float deltaTime)
        {
            _elapsed += deltaTime;
            float played = _elapsed - _delay;
            if (played < 0f) return false;
            int loop = _duration > 0f ? (int)(played / _duration) : int.MaxValue;
            bool complete = _loops >= 0 && loop >= _loops;
            float t = complete ? 1f : (played - loop * _duration) / _duration;
            if (_loopType == LoopType.Yoyo && (complete ? _loops - 1 : loop) % 2 == 1) t = 1f - t;
            _apply(Eased(t));
            _onUpdate?.Invoke();
            if (complete) _onComplete?.Invoke();
            return complete;
        }

        private float Eased(float t)
        {
            switch (_ease)
            {
                case Ease.OutSine: return (float)System.Math.Sin(t * System.Math.PI / 2);
                case Ease.InOutSine: return (float)(1 - System.Math.Cos(t * System.Math.PI)) / 2f;
                default: return t;
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return new Tweener(target, t => target.localPosition = start + (endValue - start) * t, duration);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return new Tweener(target, t => target.position = start + (endValue - start) * t, duration);
        }

        /// <summary>Moves by the amount, adding onto the other tweens that move the target.</summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration)
        {
            float last = 0f;
            return new Tweener(target, t =>
            {
                target.localPosition += byValue * (t - last);
                last = t;
            }, duration);
        }

        public static void DOKill(this Component target)
        {
            DOTweenComponent.Kill(target);
        }
    }

    /// <summary>The object that advances the tweens each frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent instance;
        private readonly List<Tweener> _tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            instance._tweens.Add(tween);
        }

        internal static void Kill(object target)
        {
            if (instance != null) instance._tweens.RemoveAll(tween => tween.Target == target);
        }

        private void Update()
        {
            foreach (Tweener tween in _tweens.ToArray())
            {
                if (_tweens.Contains(tween) && tween.Advance(Time.deltaTime)) _tweens.Remove(tween);
            }
        }
    }
}
