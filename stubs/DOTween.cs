// Stand-in for DOTween: moves and rotations played over the engine's frames.
namespace DG.Tweening;

using UnityEngine;

public enum RotateMode { FastBeyond360 }

public enum LoopType { Yoyo }

public class Tween
{
    internal int loops = 1;

    internal Tween(Transform target, Vector3 from, Vector3 to, float duration, Action<Vector3> set)
    {
        float start = Time.time;
        Engine.ticks.Add(() =>
        {
            float k = (Time.time - start) / duration;
            bool done = loops >= 0 && k >= loops;
            set(Vector3.LerpUnclamped(from, to, done ? loops % 2 : (int)k % 2 == 0 ? k % 1 : 1 - k % 1));
            return !done && !target.gameObject.destroyed;
        });
    }
}

public static class ShortcutExtensions
{
    public static Tween DOMove(this Transform target, Vector3 to, float duration) =>
        new(target, target.position, to, duration, v => target.position = v);

    public static Tween DORotate(this Transform target, Vector3 to, float duration, RotateMode mode) =>
        new(target, target.eulerAngles, to, duration, v => target.eulerAngles = v);

    /// <summary>
    /// The loop type is ignored here; repeated loops always run back and forth, as DOTween's Yoyo
    /// does.
    /// </summary>
    public static Tween SetLoops(this Tween tween, int loops, LoopType loopType)
    {
        tween.loops = loops;
        return tween;
    }
}
