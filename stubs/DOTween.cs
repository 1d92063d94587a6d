// Small working tween replacement: what ThinkingController calls, and Update for each frame.
using UnityEngine;

namespace DG.Tweening;

/// <summary>
/// Only three of DOTween's eases exist here.
/// </summary>
public enum Ease { OutQuad, OutBack, OutElastic }

// start reads the target on the first run and gives back the setter.
public class Tween(float duration, Func<Action<float>> start)
{
    internal float delay, duration = duration;
    internal Ease ease;
    private Action<float> apply;

    internal void Goto(float time)
    {
        apply ??= start();
        float t = Math.Clamp((time - delay) / duration, 0, 1), u = t - 1;
        apply(ease == Ease.OutBack ? u * u * (2.70158f * u + 1.70158f) + 1
            : ease == Ease.OutElastic && t < 1 ? MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - .75f) * 2 * MathF.PI / 3) + 1
            : 1 - u * u);
    }

    public Tween SetEase(Ease ease) { this.ease = ease; return this; }
    public Tween SetDelay(float delay) { this.delay = delay; return this; }
}

public class Sequence
{
    private List<Tween> tweens = new();
    private float duration, lastAppended, position, direction = 1;
    private bool autoKill = true;

    public Sequence() => DOTween.sequences.Add(this);

    public Sequence Append(Tween tween)
    {
        lastAppended = duration;
        return Join(tween);
    }

    public Sequence Join(Tween tween)
    {
        tween.delay += lastAppended;
        tweens.Add(tween);
        duration = Math.Max(duration, tween.delay + tween.duration);
        return this;
    }

    public Sequence SetAutoKill(bool autoKill) { this.autoKill = autoKill; return this; }
    public Sequence Pause() { direction = 0; return this; }
    public void PlayBackwards() => direction = -1;

    /// <summary>
    /// includeDelay is ignored here, unlike DOTween, where it decides whether the delay plays
    /// again.
    /// </summary>
    public void Restart(bool includeDelay)
    {
        Goto(0);
        direction = 1;
    }

    private void Goto(float time)
    {
        position = Math.Clamp(time, 0, duration);
        foreach (Tween tween in tweens) tween.Goto(position);
    }

    internal void Update(float deltaTime)
    {
        if (direction == 0) return;
        Goto(position + direction * deltaTime);
        if (position != (direction < 0 ? 0 : duration)) return;
        if (autoKill && direction > 0) DOTween.sequences.Remove(this);
        direction = 0;
    }
}

public static class DOTween
{
    internal static List<Sequence> sequences = new();

    public static Sequence Sequence() => new Sequence();

    public static Tween To(Func<Color> getter, Action<Color> setter, Color endValue, float duration) => new(duration, () =>
    {
        Color from = getter();
        return t => setter(new Color(Lerp(from.r, endValue.r, t), Lerp(from.g, endValue.g, t), Lerp(from.b, endValue.b, t), Lerp(from.a, endValue.a, t)));
    });

    private static Tween To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) => new(duration, () =>
    {
        Vector3 from = getter();
        return t => setter(new Vector3(Lerp(from.x, endValue.x, t), Lerp(from.y, endValue.y, t), Lerp(from.z, endValue.z, t)));
    });

    private static float Lerp(float from, float to, float t) => from + (to - from) * t;

    public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
        To(() => target.localPosition, x => target.localPosition = x, endValue, duration);
    public static Tween DOScale(this Transform target, Vector3 endValue, float duration) =>
        To(() => target.localScale, x => target.localScale = x, endValue, duration);

    /// <summary>
    /// Unlike DOTween, which advances its tweens by itself every frame, nothing moves here until
    /// this is called.
    /// </summary>
    public static void Update(float deltaTime)
    {
        foreach (Sequence sequence in sequences.ToArray()) sequence.Update(deltaTime);
    }
}
