// Stand-in for Pixelplacement's Tween (no registry serves it here): a small working replacement
// written from its callers. A tween waits its delay in scaled time, then takes its start value
// from the target, eases to the end value over its duration, and calls completeCallback. Tweens on
// one target run side by side; one whose target has left the scene stops. Engine.Frame advances
// them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pixelplacement
{
    public class TweenBase
    {
        internal Func<float, bool> step;

        public void Stop() { Tween.running.Remove(this); }
    }

    public static class Tween
    {
        /// <summary>
        /// LoopType has only None in this stub, and the loop argument is never read;
        /// Pixelplacement's Tween also offers Loop and PingPong.
        /// </summary>
        public enum LoopType { None }

        public static readonly Func<float, float> EaseIn = t => t * t;
        public static readonly Func<float, float> EaseInOut = t => t * t * (3f - 2f * t);
        public static readonly Func<float, float> EaseInBack = t => t * t * (2.70158f * t - 1.70158f);
        public static readonly Func<float, float> EaseInOutStrong = t => t < 0.5f ? 16f * t * t * t * t * t : 1f - 16f * (float)Math.Pow(1f - t, 5);

        internal static readonly List<TweenBase> running = new List<TweenBase>();

        public static TweenBase LocalScale(Transform target, Vector3 endValue, float duration, float delay, Func<float, float> easeCurve = null, LoopType loop = LoopType.None, Action startCallback = null, Action completeCallback = null)
        {
            return Run(target, () => target.localScale, v => target.localScale = v, Vector3.LerpUnclamped, endValue, duration, delay, easeCurve, startCallback, completeCallback);
        }

        public static TweenBase Position(Transform target, Vector3 endValue, float duration, float delay, Func<float, float> easeCurve = null, LoopType loop = LoopType.None, Action startCallback = null, Action completeCallback = null)
        {
            return Run(target, () => target.position, v => target.position = v, Vector3.LerpUnclamped, endValue, duration, delay, easeCurve, startCallback, completeCallback);
        }

        public static TweenBase Rotation(Transform target, Quaternion endValue, float duration, float delay, Func<float, float> easeCurve = null, LoopType loop = LoopType.None, Action startCallback = null, Action completeCallback = null)
        {
            return Run(target, () => target.rotation, v => target.rotation = v, Quaternion.SlerpUnclamped, endValue, duration, delay, easeCurve, startCallback, completeCallback);
        }

        public static TweenBase CanvasGroupAlpha(CanvasGroup target, float endValue, float duration, float delay, Func<float, float> easeCurve = null, LoopType loop = LoopType.None, Action startCallback = null, Action completeCallback = null)
        {
            return Run(target, () => target.alpha, v => target.alpha = v, (a, b, t) => a + (b - a) * t, endValue, duration, delay, easeCurve, startCallback, completeCallback);
        }

        static TweenBase Run<T>(Component target, Func<T> get, Action<T> set, Func<T, T, float, T> lerp, T endValue, float duration, float delay, Func<float, float> ease, Action startCallback, Action completeCallback)
        {
            ease = ease ?? (t => t);
            float elapsed = 0f;
            bool started = false;
            T startValue = default(T);
            TweenBase tween = new TweenBase();
            // Returns true once the tween has ended.
            tween.step = deltaTime =>
            {
                if (!target.gameObject.inScene) return true;
                elapsed += deltaTime;
                if (elapsed < delay) return false;
                if (!started)
                {
                    started = true;
                    startValue = get();
                    startCallback?.Invoke();
                }
                float t = duration > 0f ? Math.Min(1f, (elapsed - delay) / duration) : 1f;
                set(lerp(startValue, endValue, ease(t)));
                if (t < 1f) return false;
                completeCallback?.Invoke();
                return true;
            };
            running.Add(tween);
            return tween;
        }

        internal static void Advance(float deltaTime)
        {
            foreach (TweenBase tween in running.ToArray())
                if (running.Contains(tween) && tween.step(deltaTime)) running.Remove(tween);
        }

        internal static void Clear() { running.Clear(); }
    }
}
