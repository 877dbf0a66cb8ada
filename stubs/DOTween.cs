// Stand-in for DOTween (DG.Tweening), the tweening package from Unity's asset store: the tweens that
// the scripts start, advanced every frame in scaled time, writing their eased value to the target.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, OutQuad }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal Action<float> apply;
        internal float duration, delay, elapsed, position;
        internal Ease ease = Ease.OutQuad;
        internal bool playing = true;

        public float Duration(bool includeLoops = true) => duration;

        // The point in time, delay left out; setting it moves the target there.
        public float fullPosition
        {
            get => position;
            set
            {
                position = Mathf.Clamp(value, 0, duration);
                float t = duration > 0 ? position / duration : 1;
                apply(ease == Ease.OutQuad ? t * (2 - t) : t);
            }
        }

        public void Pause() => playing = false;
    }

    public class Tweener : Tween { }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        static DOTween() => Engine.Tick += Update;

        internal static Tweener Start(UnityEngine.Object target, float duration, Action<float> apply)
        {
            var tween = new Tweener { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        internal static int Kill(UnityEngine.Object target) => tweens.RemoveAll(t => t.target == (object)target);

        static void Update()
        {
            tweens.RemoveAll(t => !t.target);
            foreach (var t in tweens.ToArray())
            {
                if (!t.playing) continue;
                t.elapsed += Time.deltaTime;
                if (t.elapsed < t.delay) continue;
                t.fullPosition = t.elapsed - t.delay;
                if (t.position >= t.duration) tweens.Remove(t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        // The start value is read when the tween starts, after its delay.
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            Vector2? from = null;
            return DOTween.Start(target, duration, t =>
            {
                from ??= target.anchoredPosition;
                var p = from.Value + (endValue - from.Value) * t;
                target.anchoredPosition = snapping ? new Vector2((float)Math.Round(p.x), (float)Math.Round(p.y)) : p;
            });
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            float? from = null;
            return DOTween.Start(target, duration, t =>
            {
                from ??= target.anchoredPosition.x;
                float x = from.Value + (endValue - from.Value) * t;
                target.anchoredPosition = new Vector2(snapping ? (float)Math.Round(x) : x, target.anchoredPosition.y);
            });
        }

        // Stops the tweens of the target where they are.
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
    }
}
