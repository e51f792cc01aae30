// Replaces the DOTween package (DG.Tweening): tweens of scale, local x/y, graphic colour and alpha, with eases, delay, loops, unscaled time and callbacks, ticked by a hidden MonoBehaviour.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core.Easing;

namespace DG.Tweening.Core.Easing
{
    public static class EaseManager
    {
        private const float Overshoot = 1.70158f;

        // t is the normalized time 0..1; Back eases overshoot outside 0..1 on purpose.
        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.OutQuad:
                    return -t * (t - 2f);
                case Ease.InBack:
                    return t * t * ((Overshoot + 1f) * t - Overshoot);
                case Ease.OutBack:
                    {
                        float u = t - 1f;
                        return u * u * ((Overshoot + 1f) * u + Overshoot) + 1f;
                    }
                case Ease.OutQuart:
                    {
                        float u = t - 1f;
                        return 1f - u * u * u * u;
                    }
                default:
                    return t;
            }
        }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        OutQuad,
        InBack,
        OutBack,
        OutQuart
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal float delay;
        internal Ease ease = Ease.OutQuad;
        internal bool isIndependentUpdate;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal TweenCallback onComplete;

        internal bool killed;
        private bool started;
        private float delayElapsed;
        private float elapsed;
        private int loopIndex;

        // Reads the start value (when the tween first runs, after its delay).
        internal abstract void Startup();

        // Sets the target from the eased position.
        internal abstract void Apply(float easedT);

        internal bool TargetDestroyed
        {
            get { return !ReferenceEquals(target, null) && target == null; }
        }

        // Advances by dt; returns true when the tween is done (completed or killed) and leaves the list.
        internal bool Step(float dt)
        {
            if (killed)
            {
                return true;
            }
            if (TargetDestroyed)
            {
                killed = true;
                return true;
            }
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay)
                {
                    return false;
                }
                dt = delayElapsed - delay;
            }
            if (!started)
            {
                started = true;
                Startup();
            }
            if (duration <= 0f)
            {
                ApplyAt(1f);
                Complete();
                return true;
            }
            elapsed += dt;
            while (elapsed >= duration && (loops < 0 || loopIndex < loops - 1))
            {
                elapsed -= duration;
                loopIndex++;
            }
            if (elapsed >= duration)
            {
                ApplyAt(1f);
                Complete();
                return true;
            }
            ApplyAt(elapsed / duration);
            return false;
        }

        private void ApplyAt(float t)
        {
            // A Yoyo loop with an odd index plays backwards along the same eased curve.
            bool backward = loopType == LoopType.Yoyo && loopIndex % 2 == 1;
            float eased = EaseManager.Evaluate(ease, backward ? 1f - t : t);
            Apply(eased);
        }

        private void Complete()
        {
            killed = true;
            if (onComplete != null)
            {
                try
                {
                    onComplete();
                }
                catch (Exception e)
                {
                    EngineLoop.ReportException(e);
                }
            }
        }

        // Kill: the tween stops where it is, without OnComplete.
        internal void DoKill()
        {
            killed = true;
        }
    }

    public abstract class Tweener : Tween
    {
    }

    // One tweener for any value type: getter/setter on the target, plus an unclamped lerp.
    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly Func<T> getter;
        private readonly Action<T> setter;
        private readonly Func<T, T, float, T> lerp;
        private readonly T endValue;
        private T startValue;

        internal ValueTweener(UnityEngine.Object target, Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            TweenTicker.Add(this);
        }

        internal override void Startup()
        {
            startValue = getter();
        }

        internal override void Apply(float easedT)
        {
            setter(lerp(startValue, endValue, easedT));
        }
    }

    // The hidden ticker object; the tween list belongs to the instance, so destroying it drops every tween.
    internal sealed class TweenTicker : MonoBehaviour
    {
        private static TweenTicker instance;

        [NonSerialized]
        private readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                instance = go.AddComponent<TweenTicker>();
                UnityEngine.Object.DontDestroyOnLoad(go);
            }
            instance.tweens.Add(tween);
        }

        private void Update()
        {
            // Creation order; tweens created during this pass (e.g. in OnComplete) start next frame.
            int count = tweens.Count;
            for (int i = 0; i < count; i++)
            {
                Tween t = tweens[i];
                t.Step(t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
            }
            tweens.RemoveAll(t => t.killed);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t)
        {
            t.DoKill();
        }
    }

    public static class ShortcutExtensions
    {
        internal static float LerpFloat(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        private static Vector3 LerpVector(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new ValueTweener<Vector3>(target, () => target.localScale, v => target.localScale = v,
                new Vector3(endValue, endValue, endValue), duration, LerpVector);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = x;
                target.localPosition = p;
            }, endValue, duration, LerpFloat);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                p.y = y;
                target.localPosition = p;
            }, endValue, duration, LerpFloat);
        }
    }

    public static class DOTweenModuleUI
    {
        private static Color LerpColor(Color a, Color b, float t)
        {
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return new ValueTweener<Color>(target, () => target.color, c => target.color = c, endValue, duration, LerpColor);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.color.a, a =>
            {
                Color c = target.color;
                c.a = a;
                target.color = c;
            }, endValue, duration, ShortcutExtensions.LerpFloat);
        }
    }
}
