/*
 * Stand-in for DOTween (DG.Tweening): a small working tween engine. Tweens move their value over
 * time, ticked every frame by a behaviour on a hidden object kept across scene loads; they end
 * exactly on the end value, fire OnComplete once, and are dropped when their target is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, InCubic, OutBack, OutBounce, InOutElastic, InOutFlash }

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { Fast }

    public enum LogBehaviour { ErrorsOnly }

    public class Tweener
    {
        readonly Object target;
        readonly Func<Vector3> getter;
        readonly Action<Vector3> setter;
        readonly bool angles;
        readonly float duration;
        Vector3 from;
        Vector3 to;
        bool started;
        bool relative;
        /// <summary>
        /// Tweens here default to Linear, while real DOTween's default ease is OutQuad, so a tween
        /// without SetEase moves differently here.
        /// </summary>
        Ease ease = Ease.Linear;
        int loops = 1;
        int loop;
        LoopType loopType;
        float elapsed;
        TweenCallback onComplete;

        internal Tweener(Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration, bool angles = false)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.angles = angles;
            this.duration = duration;
            to = endValue;
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tweener SetRelative()
        {
            relative = true;
            return this;
        }

        /// <summary>-1 loops forever.</summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>Moves the value by one frame; true once the tween is over.</summary>
        internal bool Tick(float deltaTime)
        {
            if ((object)target != null && target == null)
            {
                return true;
            }
            if (!started)
            {
                started = true;
                from = getter();
                if (relative)
                {
                    to = from + to;
                }
                else if (angles)
                {
                    to = from + new Vector3(Shortest(to.x - from.x), Shortest(to.y - from.y), Shortest(to.z - from.z));
                }
            }
            elapsed += deltaTime;
            while (elapsed >= duration && (loops < 0 || loop < loops - 1) && duration > 0)
            {
                elapsed -= duration;
                loop++;
            }
            bool backward = loopType == LoopType.Yoyo && loop % 2 == 1;
            if (elapsed >= duration && loops >= 0)
            {
                setter(backward ? from : to);
                onComplete?.Invoke();
                return true;
            }
            float position = elapsed / duration;
            setter(from + (to - from) * Evaluate(ease, backward ? 1 - position : position));
            return false;
        }

        static float Shortest(float degrees)
        {
            return ((degrees + 180) % 360 + 360) % 360 - 180;
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InCubic:
                    return t * t * t;
                case Ease.OutBack:
                    return 1 + 2.70158f * (t - 1) * (t - 1) * (t - 1) + 1.70158f * (t - 1) * (t - 1);
                case Ease.OutBounce:
                    if (t < 1 / 2.75f) return 7.5625f * t * t;
                    if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
                    if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
                    return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
                case Ease.InOutElastic:
                    if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                    double wave = Math.Sin((20 * t - 11.125) * (2 * Math.PI) / 4.5);
                    return t < 0.5f
                        ? (float)(-Math.Pow(2, 20 * t - 10) * wave / 2)
                        : (float)(Math.Pow(2, -20 * t + 10) * wave / 2 + 1);
                case Ease.InOutFlash:
                    return t * t * (3 - 2 * t);
                default:
                    return t;
            }
        }
    }

    public static class DOTween
    {
        static readonly List<Tweener> tweens = new List<Tweener>();
        static GameObject ticker;

        /// <summary>
        /// All three settings are ignored, and this only creates the ticker object; real DOTween
        /// applies recycling, safe mode and log behaviour from them.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour)
        {
            Add(null);
        }

        public static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new Tweener(null, getter, setter, endValue, duration));
        }

        internal static Tweener Add(Tweener tween)
        {
            if (ticker == null)
            {
                tweens.Clear();
                ticker = new GameObject("[DOTween]");
                ticker.AddComponent<DOTweenComponent>();
                Object.DontDestroyOnLoad(ticker);
            }
            if (tween != null)
            {
                tweens.Add(tween);
            }
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tweener tween in tweens.ToList())
            {
                if (tween.Tick(deltaTime))
                {
                    tweens.Remove(tween);
                }
            }
        }
    }

    class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// Both DOMove and DOLocalMove ignore snapping here; in DOTween, passing true rounds the
        /// moved values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new Tweener(target, () => target.position, v => target.position = v, endValue, duration));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new Tweener(target, () => target.localPosition, v => target.localPosition = v, endValue, duration));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return DOTween.Add(new Tweener(target, () => target.rotation.eulerAngles, v => target.rotation = Quaternion.Euler(v), endValue, duration, true));
        }
    }
}
