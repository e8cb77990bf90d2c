// Stand-in for DOTween (DG.Tweening): tweens and sequences that move their values over time in the engine's frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    // The eases of the sine, power and back families run as named; Unset is OutQuad (DOTween's default).
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic,
        InQuart,
        OutQuart,
        InOutQuart,
        InQuint,
        OutQuint,
        InOutQuint,
        InBack,
        OutBack,
        InOutBack
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360,
        WorldAxisAdd,
        LocalAxisAdd
    }

    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    // A tween plays from position 0 to its full duration (or back), after its delay; each frame renders the eased value.
    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float delay;
        internal float delayLeft;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve easeCurve;
        internal bool autoKill = true;
        internal bool isBackwards;
        internal bool playing = true;
        internal bool isRelative;
        internal bool isFrom;
        internal bool independentUpdate;
        internal bool started;
        internal bool completed;
        internal bool killed;
        internal float position;
        internal Sequence sequence;
        internal TweenCallback onComplete;
        internal TweenCallback onUpdate;
        internal TweenCallback onStart;
        internal TweenCallback onKill;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        // Takes the start values from the target, the first time the tween renders.
        internal abstract void Startup();

        // Sets the target at t (0 start, 1 end; eases may go beyond).
        internal abstract void Apply(float t);

        internal void Render(float pos)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            float t = 1;
            if (duration > 0)
            {
                int loop = (int)(pos / duration);
                float local = pos - loop * duration;
                if (loops >= 0 && loop >= loops)
                {
                    loop = loops - 1;
                    local = duration;
                }
                t = local / duration;
                // Only Yoyo is handled, so LoopType.Incremental plays like Restart in this stub,
                // unlike DOTween, where each Incremental loop carries on from the end value of the
                // loop before it.
                if (loopType == LoopType.Yoyo && loop % 2 == 1)
                {
                    t = 1 - t;
                }
            }
            Apply(easeCurve != null ? easeCurve.Evaluate(t) : Eases.Evaluate(ease, t));
        }

        internal void Update(float dt)
        {
            if (killed || !playing)
            {
                return;
            }
            if (!isBackwards && delayLeft > 0)
            {
                delayLeft -= dt;
                if (delayLeft > 0)
                {
                    return;
                }
                dt = -delayLeft;
                delayLeft = 0;
            }
            if (!started)
            {
                Render(position);
                onStart?.Invoke();
            }
            position += isBackwards ? -dt : dt;
            bool atEnd = !isBackwards && position >= FullDuration;
            bool atStart = isBackwards && position <= 0;
            position = Mathf.Clamp(position, 0, FullDuration);
            Render(position);
            onUpdate?.Invoke();
            if (atStart)
            {
                playing = false;
            }
            else if (atEnd)
            {
                playing = false;
                completed = true;
                onComplete?.Invoke();
                if (autoKill)
                {
                    this.Kill();
                }
            }
        }

        // Inside a sequence: render at the sequence's position, with OnComplete when the end is reached going forward.
        internal void RenderNested(float pos)
        {
            Render(pos);
            onUpdate?.Invoke();
            if (pos >= FullDuration && !completed)
            {
                completed = true;
                onComplete?.Invoke();
            }
            else if (pos < FullDuration)
            {
                completed = false;
            }
        }
    }

    public abstract class Tweener : Tween
    {
        internal abstract void MakeFrom(bool relative);
    }

    // A tween of one value, read and written through a getter and a setter.
    sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T, T, float, T> lerp;
        readonly Func<T, T, T> add;
        T start;
        T end;

        internal ValueTweener(object target, DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.end = end;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
        }

        internal override void Startup()
        {
            if (isFrom)
            {
                return;
            }
            start = getter();
            if (isRelative)
            {
                end = add(start, end);
            }
        }

        internal override void Apply(float t)
        {
            setter(lerp(start, end, t));
        }

        // The target jumps to the given value now and tweens back to where it was.
        internal override void MakeFrom(bool relative)
        {
            isFrom = true;
            T current = getter();
            start = relative ? add(current, end) : end;
            end = current;
            setter(start);
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        readonly List<(float at, TweenCallback callback)> callbacks = new List<(float, TweenCallback)>();
        float lastAppendAt;
        float lastPosition = -1;

        internal Sequence()
        {
        }

        internal void Add(float at, Tween t)
        {
            DOTween.active.Remove(t);
            t.sequence = this;
            t.delayLeft = 0;
            items.Add((at, t));
            duration = Math.Max(duration, at + t.delay + t.FullDuration);
        }

        internal void AddCallback(float at, TweenCallback callback)
        {
            callbacks.Add((at, callback));
            duration = Math.Max(duration, at);
        }

        internal Sequence Append(Tween t)
        {
            lastAppendAt = duration;
            Add(duration, t);
            return this;
        }

        internal Sequence Join(Tween t)
        {
            Add(lastAppendAt, t);
            return this;
        }

        internal Sequence AppendInterval(float interval)
        {
            lastAppendAt = duration;
            duration += interval;
            return this;
        }

        internal override void Startup()
        {
        }

        internal override void Apply(float t)
        {
            float p = t * duration;
            foreach (var (at, tween) in items.ToArray())
            {
                if (p >= at + tween.delay || tween.started)
                {
                    tween.RenderNested(Mathf.Clamp(p - at - tween.delay, 0, tween.FullDuration));
                }
            }
            foreach (var (at, callback) in callbacks.ToArray())
            {
                if (lastPosition < at && p >= at)
                {
                    callback();
                }
            }
            lastPosition = p;
        }

        internal IEnumerable<Tween> Children => items.Select(i => i.tween);
    }

    static class Eases
    {
        const float C1 = 1.70158f;
        const float C2 = C1 * 1.525f;
        const float C3 = C1 + 1;

        // The Penner eases.
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Unset:
                    return Power(Ease.OutQuad, t);
                case Ease.InSine:
                    return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine:
                    return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine:
                    return -((float)Math.Cos(Math.PI * t) - 1) / 2;
                case Ease.InBack:
                    return C3 * t * t * t - C1 * t * t;
                case Ease.OutBack:
                    return 1 + C3 * (float)Math.Pow(t - 1, 3) + C1 * (float)Math.Pow(t - 1, 2);
                case Ease.InOutBack:
                    return t < 0.5f
                        ? (float)(Math.Pow(2 * t, 2) * ((C2 + 1) * 2 * t - C2)) / 2
                        : (float)(Math.Pow(2 * t - 2, 2) * ((C2 + 1) * (t * 2 - 2) + C2) + 2) / 2;
                default:
                    return ease >= Ease.InQuad && ease <= Ease.InOutQuint ? Power(ease, t) : t;
            }
        }

        static float Power(Ease ease, float t)
        {
            int index = ease - Ease.InQuad;
            int n = index / 3 + 2;
            switch (index % 3)
            {
                case 0:
                    return (float)Math.Pow(t, n);
                case 1:
                    return 1 - (float)Math.Pow(1 - t, n);
                default:
                    return t < 0.5f ? (float)(Math.Pow(2, n - 1) * Math.Pow(t, n)) : 1 - (float)Math.Pow(-2 * t + 2, n) / 2;
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        internal static T Add<T>(T t) where T : Tween
        {
            active.Add(t);
            return t;
        }

        internal static void UpdateAll(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in active.ToArray())
            {
                if (t.killed)
                {
                    continue;
                }
                if (t.target is UnityEngine.Object o && o.destroyed)
                {
                    t.killed = true;
                    continue;
                }
                t.Update(t.independentUpdate ? unscaledDeltaTime : deltaTime);
            }
            active.RemoveAll(t => t.killed);
        }

        internal static void Clear()
        {
            // This only empties the update list: the tweens are not marked killed and OnKill is
            // not called, so IsActive still gives true for them, unlike DOTween's Clear, which
            // kills every tween.
            active.Clear();
        }

        internal static Tweener To(object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new ValueTweener<float>(target, getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b));
        }

        internal static Tweener To(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new ValueTweener<Vector3>(target, getter, setter, endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b));
        }

        internal static Tweener To(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Add(new ValueTweener<Color>(target, getter, setter, endValue, duration, Color.LerpUnclamped, (a, b) => a + b));
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) => To(null, getter, setter, endValue, duration);

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Add(new ValueTweener<Vector2>(null, getter, setter, endValue, duration, Vector2.LerpUnclamped, (a, b) => a + b));
        }

        public static Sequence Sequence() => Add(new Sequence());

        static IEnumerable<Tween> WithTarget(object target) => active.Where(t => !t.killed && Equals(t.target, target)).ToArray();

        public static bool IsTweening(object target, bool alsoCheckIfIsPlaying = false)
        {
            return WithTarget(target).Any(t => !alsoCheckIfIsPlaying || t.playing);
        }

        public static int Kill(object target, bool complete = false)
        {
            Tween[] found = WithTarget(target).ToArray();
            foreach (Tween t in found)
            {
                t.Kill(complete);
            }
            return found.Length;
        }

        internal static int ForTarget(object target, Action<Tween> action)
        {
            int n = 0;
            foreach (Tween t in WithTarget(target))
            {
                action(t);
                n++;
            }
            return n;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            t.easeCurve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            t.easeCurve = animCurve;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween => t.SetLoops(loops, t.loopType);

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops < 0 ? -1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            t.delayLeft = delay;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetAutoKill<T>(this T t) where T : Tween => t.SetAutoKill(true);

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween => t.SetRelative(true);

        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween
        {
            t.isRelative = isRelative;
            return t;
        }

        public static T From<T>(this T t) where T : Tweener => t.From(false);

        public static T From<T>(this T t, bool isRelative) where T : Tweener
        {
            t.MakeFrom(isRelative);
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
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

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t) => s.Append(t);

        public static Sequence Join(this Sequence s, Tween t) => s.Join(t);

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Add(atPosition, t);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval) => s.AppendInterval(interval);

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.AddCallback(s.duration, callback);
            return s;
        }

        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback)
        {
            s.AddCallback(atPosition, callback);
            return s;
        }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween
        {
            t.playing = !t.killed;
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.playing = false;
            return t;
        }

        public static void PlayForward(this Tween t)
        {
            t.isBackwards = false;
            t.playing = !t.killed && t.position < t.FullDuration;
        }

        public static void PlayBackwards(this Tween t)
        {
            t.isBackwards = true;
            t.completed = false;
            t.playing = !t.killed && t.position > 0;
        }

        public static void Restart(this Tween t, bool includeDelay = true)
        {
            t.position = 0;
            t.delayLeft = includeDelay ? t.delay : 0;
            t.completed = false;
            t.isBackwards = false;
            if (t.started)
            {
                t.Render(0);
            }
            t.playing = !t.killed;
        }

        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            t.position = 0;
            t.delayLeft = includeDelay ? t.delay : 0;
            t.completed = false;
            if (t.started)
            {
                t.Render(0);
            }
            t.playing = false;
        }

        public static void Complete(this Tween t)
        {
            if (t.killed || t.loops < 0)
            {
                return;
            }
            t.position = t.FullDuration;
            t.Render(t.position);
            t.playing = false;
            if (!t.completed)
            {
                t.completed = true;
                t.onComplete?.Invoke();
            }
            if (t.autoKill)
            {
                t.Kill();
            }
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (t.killed)
            {
                return;
            }
            if (complete)
            {
                t.Complete();
            }
            t.killed = true;
            t.playing = false;
            DOTween.active.Remove(t);
            if (t is Sequence s)
            {
                foreach (Tween child in s.Children)
                {
                    child.killed = true;
                }
            }
            t.onKill?.Invoke();
        }

        public static bool IsActive(this Tween t) => t != null && !t.killed;
        public static bool IsPlaying(this Tween t) => t.playing && !t.killed;
        public static bool IsComplete(this Tween t) => t.completed;
    }
}
