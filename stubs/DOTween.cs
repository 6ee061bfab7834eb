// Stand-in for the DOTween package, which is not served here: the tweens that src/ calls, each
// run on an object of its own.
using System;
using UnityEngine;

namespace DG.Tweening;

public enum Ease { OutQuad, OutBounce }

public delegate void TweenCallback();

public class Tweener : MonoBehaviour
{
    float duration, delay, elapsed;
    Ease ease;
    TweenCallback onComplete;
    Func<Action<float>> begin;
    Action<float> apply;

    // After the delay, moves the target from its value then to the end value.
    internal static Tweener Run<T>(float duration, Func<T> get, Action<T> set, T end, Func<T, T, float, T> lerp)
    {
        Tweener tween = new GameObject("[DOTween]").AddComponent<Tweener>();
        tween.duration = duration;
        tween.begin = () =>
        {
            T from = get();
            return t => set(t == 1 ? end : lerp(from, end, t));
        };
        return tween;
    }

    public Tweener SetDelay(float delay) { this.delay = delay; return this; }
    public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
    public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (apply == null) apply = begin();
        float t = Math.Min((elapsed - delay) / duration, 1);
        apply(t == 1 ? 1 : ease == Ease.OutBounce ? Bounce(t) : t * (2 - t));
        if (t < 1) return;
        DestroyImmediate(gameObject);
        onComplete?.Invoke();
    }

    static float Bounce(float t)
    {
        if (t < 1 / 2.75f) return 7.5625f * t * t;
        if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
        if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
        return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }
}

public static class ShortcutExtensions
{
    public static Tweener DOScale(this Transform target, float endValue, float duration) =>
        Tweener.Run(duration, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), Lerp);

    public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
        Tweener.Run(duration, () => target.position, v => target.position = v, endValue, Lerp);

    public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
        Tweener.Run(duration, () => target.color.a, v => target.color.a = v, endValue, Mathf.Lerp);

    static Vector3 Lerp(Vector3 from, Vector3 to, float t) => from + (to - from) * t;
}
