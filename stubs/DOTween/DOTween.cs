// Replacement for DOTween (DG.Tweening), which no registry serves: the tweens the views start, advanced by the frame
// loop (a [DOTween] object's Update, as DOTween's own), linear, then their OnComplete.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        private readonly System.Action<float> _apply;
        private readonly float _duration;
        private float _elapsed;
        private TweenCallback _onUpdate;
        private TweenCallback _onComplete;

        internal Tweener(System.Action<float> apply, float duration)
        {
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

        /// <summary>Moves the tween on; true once it is complete.</summary>
        internal bool Advance(float deltaTime)
        {
            _elapsed += deltaTime;
            float t = _duration > 0f ? Mathf.Min(_elapsed / _duration, 1f) : 1f;
            _apply(t);
            _onUpdate?.Invoke();
            if (t < 1f) return false;
            _onComplete?.Invoke();
            return true;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return new Tweener(t => target.localPosition = start + (endValue - start) * t, duration);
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

        private void Update()
        {
            foreach (Tweener tween in _tweens.ToArray())
            {
                if (tween.Advance(Time.deltaTime)) _tweens.Remove(tween);
            }
        }
    }
}
