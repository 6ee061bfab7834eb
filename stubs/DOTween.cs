// Stand-in for the DOTween package (DG.Tweening), which is not served here: the tweens that src/
// calls, run on the engine's frames by a runner object, as DOTween's own are.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { OutQuad, OutBounce }

    public delegate void TweenCallback();

    public class Tweener
    {
        float duration, delay, elapsed;
        Ease ease;
        TweenCallback onComplete;
        Func<Action<float>> begin;
        Action<float> apply;

        internal Tweener(float duration, Func<Action<float>> begin)
        {
            this.duration = duration;
            this.begin = begin;
            DOTweenComponent.Add(this);
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        // Waits out the delay, then takes the target's value of that moment as the start.
        internal bool Step()
        {
            elapsed += Time.deltaTime;
            if (elapsed < delay) return false;
            if (apply == null) apply = begin();
            float t = Math.Min((elapsed - delay) / duration, 1);
            apply(t == 1 ? 1 : ease == Ease.OutBounce ? Bounce(t) : t * (2 - t));
            if (t < 1) return false;
            onComplete?.Invoke();
            return true;
        }

        static float Bounce(float t)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
            if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
            return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
        }
    }

    class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent runner;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (!runner) runner = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            runner.tweens.Add(tween);
        }

        void Update()
        {
            foreach (Tweener tween in tweens.ToArray())
            {
                if (tween.Step()) tweens.Remove(tween);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new Tweener(duration, () =>
            {
                Vector3 from = target.localScale;
                return t => target.localScale = Lerp(from, new Vector3(endValue, endValue, endValue), t);
            });
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(duration, () =>
            {
                Vector3 from = target.position;
                return t => target.position = Lerp(from, endValue, t);
            });
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return new Tweener(duration, () =>
            {
                float from = target.color.a;
                return t => target.color.a = t == 1 ? endValue : from + (endValue - from) * t;
            });
        }

        static Vector3 Lerp(Vector3 from, Vector3 to, float t) => t == 1 ? to : from + (to - from) * t;
    }
}
