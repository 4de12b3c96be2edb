// Replacement for DOTween, written from its callers in src/: path, move and scale tweens on a
// Transform that advance on scaled time every frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public enum PathType { CatmullRom }
    public enum PathMode { Full3D }
    public delegate void TweenCallback();

    /// <summary>A path drawn in the editor: its waypoints.</summary>
    public class DOTweenPath : MonoBehaviour
    {
        public List<Vector3> wps = new List<Vector3>();
    }

    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();
        internal Transform target;
        float duration, elapsed;
        int loops = 1;
        Action<float> apply;
        TweenCallback onComplete;
        internal bool killed;

        static Tween() { Application.onBeforeRender += Update; }

        internal Tween(Transform target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            running.Add(this);
        }

        /// <summary>-1 repeats for ever; each loop starts again from the beginning.</summary>
        public Tween SetLoops(int loops) { this.loops = loops; return this; }
        public Tween OnComplete(TweenCallback action) { onComplete = action; return this; }

        internal static int Kill(Transform target)
        {
            var mine = running.Where(t => t.target == target).ToList();
            foreach (Tween t in mine) { t.killed = true; running.Remove(t); }
            return mine.Count;
        }

        static void Update()
        {
            foreach (Tween t in running.ToList())
            {
                if (t.killed) continue;
                if (t.target == null) { running.Remove(t); continue; }
                t.elapsed += Time.deltaTime;
                if (t.elapsed < t.duration) { t.apply(t.elapsed / t.duration); continue; }
                t.apply(1);
                if (t.loops < 0 || --t.loops > 0) { t.elapsed = 0; continue; }
                running.Remove(t);
                try { t.onComplete?.Invoke(); } catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            // Moves at an even rate, whereas real DOTween applies its default ease, OutQuad.
            return new Tween(target, duration, p => target.position = start + (endValue - start) * p);
        }

        public static Tween DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 start = target.localScale;
            return new Tween(target, duration, p => target.localScale = start + (Vector3.one * endValue - start) * p);
        }

        /// <summary>From where the target stands through the waypoints in straight legs at an even speed.</summary>
        public static Tween DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution)
        {
            var points = new List<Vector3> { target.position };
            points.AddRange(path);
            var lengths = points.Skip(1).Select((p, i) => (p - points[i]).magnitude).ToList();
            float total = lengths.Sum();
            return new Tween(target, duration, p =>
            {
                float d = p * total;
                for (int i = 0; i < lengths.Count; i++)
                {
                    if (d <= lengths[i] && lengths[i] > 0)
                    {
                        target.position = points[i] + (points[i + 1] - points[i]) * (d / lengths[i]);
                        return;
                    }
                    d -= lengths[i];
                }
                target.position = points[points.Count - 1];
            });
        }

        public static int DOKill(this Transform target) { return Tween.Kill(target); }
    }
}
