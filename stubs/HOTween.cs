// Replacement for the HOTween tween plug-in: moves a transform along the points of an HOPath at an
// even speed, lap after lap, advanced every frame by an updater object that HOTween makes.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
    public enum LoopType { Restart }
    public enum EaseType { Linear }

    public class PlugVector3Path
    {
        internal readonly Vector3[] points;
        internal bool orient;

        internal PlugVector3Path(Vector3[] points) { this.points = points; }

        public PlugVector3Path OrientToPath()
        {
            orient = true;
            return this;
        }
    }

    public class TweenParms
    {
        internal PlugVector3Path path;
        internal int loops = 1;

        /// <summary>Only "position" along a path is tweened here.</summary>
        public TweenParms Prop(string propertyName, PlugVector3Path plug)
        {
            path = plug;
            return this;
        }

        public TweenParms Loops(int loops, LoopType loopType)
        {
            this.loops = loops;
            return this;
        }

        public TweenParms Ease(EaseType easeType) => this;
    }

    public static class HOTween
    {
        static Updater updater;

        public static void Init(bool permanentInstance, bool renameInstance, bool allowOverloading) => updaterObject();

        /// <summary>Each lap takes duration seconds; loops of -1 run for ever.</summary>
        public static void To(Transform target, float duration, TweenParms parms) =>
            updaterObject().tweens.Add(new Tween { target = target, duration = duration, parms = parms });

        static Updater updaterObject()
        {
            if (updater == null || updater.gameObject.destroyed) updater = new GameObject("HOTween").AddComponent<Updater>();
            return updater;
        }
    }

    class Tween
    {
        public Transform target;
        public float duration, elapsed;
        public TweenParms parms;

        /// <summary>Moves on by dt; false once the last loop is done.</summary>
        public bool advance(float dt)
        {
            elapsed += dt;
            float laps = elapsed / duration;
            bool done = parms.loops >= 0 && laps >= parms.loops;
            place(done ? 1 : laps - (int)laps);
            return !done;
        }

        void place(float fraction)
        {
            var p = parms.path.points;
            float total = 0;
            for (int i = 1; i < p.Length; i++) total += Vector3.Distance(p[i - 1], p[i]);
            float left = fraction * total;
            for (int i = 1; i < p.Length; i++)
            {
                float length = Vector3.Distance(p[i - 1], p[i]);
                if (left <= length || i == p.Length - 1)
                {
                    var along = p[i] - p[i - 1];
                    target.position = p[i - 1] + along * (length > 0 ? left / length : 0);
                    if (parms.path.orient) target.face(along);
                    return;
                }
                left -= length;
            }
        }
    }

    class Updater : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        void Update() => tweens.RemoveAll(t => !t.advance(Time.deltaTime));
    }
}

namespace Holoville.HOTween.Path
{
    /// <summary>The path's points, in world space, on the object that moves along them.</summary>
    public class HOPath : MonoBehaviour
    {
        public Vector3[] points;

        public PlugVector3Path MakePlugVector3Path() => new PlugVector3Path(points);
    }
}
