// Small working replacement for the DOTween tween library (DG.Tweening), written from the calls of
// Basics: Vector3 tweens, linear, run on the engine's frames by a kept GameObject.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>The options of a Vector3 tween: none are used here.</summary>
    public struct VectorOptions { }
}

namespace DG.Tweening
{
    public enum LogBehaviour { ErrorsOnly }
    public enum LoopType { Yoyo }

    public static class DOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();
        static GameObject runner;

        public static void Init(bool? recycleAllByDefault, bool? useSafeMode, LogBehaviour? logBehaviour)
        {
            if (runner != null) return;
            tweens.Clear();
            runner = new GameObject("[DOTween]");
            runner.AddComponent<DOTweenComponent>();
            Object.DontDestroyOnLoad(runner);
        }

        /// <summary>Tweens from the value read at its first frame to endValue over duration seconds.</summary>
        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            Init(null, null, null);
            var tween = new Tweener { getter = getter, setter = setter, endValue = endValue, duration = duration };
            tweens.Add(tween);
            return tween;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => DOTween.To(() => target.position, x => target.position = x, endValue, duration);
    }

    public class Tweener
    {
        internal DOGetter<Vector3> getter;
        internal DOSetter<Vector3> setter;
        internal Vector3 endValue, startValue;
        internal float duration, elapsed;
        bool relative, started, yoyo;
        int loops = 1;

        public Tweener SetRelative() { relative = true; return this; }

        /// <summary>-1 loops for ever.</summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            yoyo = loopType == LoopType.Yoyo;
            return this;
        }

        /// <summary>Moves on by deltaTime; false once every loop is done.</summary>
        internal bool Advance(float deltaTime)
        {
            if (!started)
            {
                started = true;
                startValue = getter();
                if (relative) endValue += startValue;
            }
            elapsed += deltaTime;
            int loop = (int)(elapsed / duration);
            bool done = loops >= 0 && loop >= loops;
            float t = done ? 1f : elapsed / duration - loop;
            if (yoyo && (done ? loops - 1 : loop) % 2 == 1) t = 1f - t;
            setter(startValue + (endValue - startValue) * t);
            return !done;
        }
    }

    class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.tweens.RemoveAll(t => !t.Advance(Time.deltaTime));
        }
    }
}
