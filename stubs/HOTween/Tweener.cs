// Stands in for HOTween's ABSTweenComponent and Tweener: a tween of some properties or fields of one
// target, advanced by HOTween on the frame loop. It sets each value by reflection (so a property's
// setter runs), calls OnStart each time it begins after its delay, OnUpdate after each step and OnComplete
// once all its loops are done. A tween without end (loops -1) runs until killed.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween.Core
{
    /// <summary>
    /// HOTween's ABSTweenComponent also has members such as Rewind, Reverse, GoTo and Complete;
    /// this stub keeps only Kill, Pause, Play, Restart and the isComplete and isPaused flags.
    /// </summary>
    public abstract class ABSTweenComponent
    {
        internal bool killed;
        internal bool paused;
        internal bool complete;

        public bool isComplete
        {
            get { return complete; }
        }

        public bool isPaused
        {
            get { return paused; }
        }

        /// <summary>
        /// Stops the tween for good where it is; no callback is called.
        /// </summary>
        public void Kill()
        {
            killed = true;
        }

        public void Pause()
        {
            paused = true;
        }

        public void Play()
        {
            paused = false;
        }

        /// <summary>
        /// Runs the tween again from its start values (its delay included) and plays it.
        /// </summary>
        public abstract void Restart();
    }
}

namespace Holoville.HOTween
{
    public class Tweener : ABSTweenComponent
    {
        private class PropTween
        {
            public PropertyInfo propertyInfo;
            public FieldInfo fieldInfo;
            public object endValue;
            public object startValue;

            public Type ValueType
            {
                get { return propertyInfo != null ? propertyInfo.PropertyType : fieldInfo.FieldType; }
            }

            public object Get(object target)
            {
                return propertyInfo != null ? propertyInfo.GetValue(target, null) : fieldInfo.GetValue(target);
            }

            public void Set(object target, object value)
            {
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(target, value, null);
                }
                else
                {
                    fieldInfo.SetValue(target, value);
                }
            }
        }

        internal readonly object target;
        private readonly float duration;
        private readonly TweenParms parms;
        private readonly bool isFrom;
        private readonly List<PropTween> props = new List<PropTween>();

        private float delayLeft;
        private float elapsed;
        private bool started;
        private bool begun;

        internal Tweener(object target, float duration, TweenParms parms, bool isFrom)
        {
            this.target = target;
            this.duration = duration;
            // The props are bound here, the other settings copied, as HOTween takes them.
            this.parms = parms.Copy();
            this.isFrom = isFrom;
            delayLeft = parms.delay;
            BindProps();
            if (isFrom)
            {
                // A From tween jumps to the given values at once and runs back to the current ones.
                Startup();
                Apply(0f);
            }
        }

        private void BindProps()
        {
            Type type = target.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (KeyValuePair<string, object> p in parms.props)
            {
                PropTween pt = new PropTween();
                pt.endValue = p.Value;
                for (Type t = type; t != null && pt.propertyInfo == null && pt.fieldInfo == null; t = t.BaseType)
                {
                    PropertyInfo pi = t.GetProperty(p.Key, flags | BindingFlags.DeclaredOnly);
                    if (pi != null && pi.CanRead && pi.CanWrite)
                    {
                        pt.propertyInfo = pi;
                        break;
                    }
                    pt.fieldInfo = t.GetField(p.Key, flags | BindingFlags.DeclaredOnly);
                }
                if (pt.propertyInfo == null && pt.fieldInfo == null)
                {
                    Debug.LogWarning("HOTween: " + type.Name + " has no property or field \"" + p.Key + "\" to tween");
                    continue;
                }
                props.Add(pt);
            }
        }

        private bool TargetDestroyed
        {
            get
            {
                UnityEngine.Object uo = target as UnityEngine.Object;
                return !ReferenceEquals(uo, null) && uo == null;
            }
        }

        /// <summary>
        /// Takes the start values: the current ones, or for From the current ones become the end.
        /// </summary>
        private void Startup()
        {
            if (started)
            {
                return;
            }
            started = true;
            bool destroyed = TargetDestroyed;
            foreach (PropTween pt in props)
            {
                object current = destroyed ? null : pt.Get(target);
                object given = ValueOf(pt.endValue, pt.ValueType, current);
                if (isFrom)
                {
                    pt.startValue = given;
                    pt.endValue = current;
                }
                else
                {
                    pt.startValue = current;
                    pt.endValue = given;
                }
            }
        }

        public override void Restart()
        {
            if (killed)
            {
                return;
            }
            elapsed = 0f;
            delayLeft = parms.delay;
            begun = false;
            complete = false;
            paused = false;
            if (started)
            {
                Apply(0f);
            }
        }

        /// <summary>
        /// Advances the tween by the frame's time. Returns true once it is over (complete or killed).
        /// </summary>
        internal bool Update(float deltaTime)
        {
            if (killed)
            {
                return true;
            }
            if (paused || complete)
            {
                return complete && parms.autoKill;
            }
            float dt = deltaTime * parms.timeScale;
            if (delayLeft > 0f)
            {
                delayLeft -= dt;
                if (delayLeft > 0f)
                {
                    return false;
                }
                dt = -delayLeft;
                delayLeft = 0f;
            }
            if (!begun)
            {
                begun = true;
                Startup();
                Call(parms.onStart);
            }
            elapsed += dt;

            int loops = parms.loops;
            float total = loops < 0 ? float.MaxValue : duration * loops;
            bool done = loops >= 0 && elapsed >= total;
            float position;
            if (done)
            {
                // The last loop ends at the end values, or at the start ones for an even count of yoyo loops.
                position = parms.loopType == LoopType.Yoyo && loops % 2 == 0 && loops > 0 ? 0f : 1f;
            }
            else if (duration <= 0f)
            {
                position = 1f;
            }
            else
            {
                int loop = (int)(elapsed / duration);
                float inLoop = (elapsed - loop * duration) / duration;
                position = parms.loopType == LoopType.Yoyo && loop % 2 == 1 ? 1f - inLoop : inLoop;
            }
            Apply(position);
            Call(parms.onUpdate);
            if (done)
            {
                complete = true;
                if (parms.onCompleteWParms != null)
                {
                    Invoke(() => parms.onCompleteWParms(new TweenEvent(parms.onCompleteParms)));
                }
                else
                {
                    Call(parms.onComplete);
                }
                return killed || parms.autoKill;
            }
            return killed;
        }

        private void Apply(float position)
        {
            if (TargetDestroyed)
            {
                return;
            }
            float t = Ease(parms.easeType, position);
            foreach (PropTween pt in props)
            {
                try
                {
                    pt.Set(target, Interpolate(pt.startValue, pt.endValue, t, pt.ValueType));
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e);
                }
            }
        }

        private static void Call(TweenDelegate.TweenCallback callback)
        {
            if (callback != null)
            {
                Invoke(() => callback());
            }
        }

        private static void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// The given end value as a value of the member's type (a Vector3 given for a Quaternion is a
        /// set of Euler angles, taken the short way round from the current rotation).
        /// </summary>
        private static object ValueOf(object given, Type type, object current)
        {
            if (type == typeof(Quaternion) && given is Vector3)
            {
                Vector3 to = (Vector3)given;
                if (current is Quaternion)
                {
                    Vector3 from = ((Quaternion)current).eulerAngles;
                    to = new Vector3(from.x + DeltaAngle(from.x, to.x), from.y + DeltaAngle(from.y, to.y), from.z + DeltaAngle(from.z, to.z));
                }
                return to;
            }
            if (type == typeof(float) || type == typeof(int) || type == typeof(double))
            {
                return Convert.ToSingle(given);
            }
            return given;
        }

        private static float DeltaAngle(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f)
            {
                d -= 360f;
            }
            else if (d < -180f)
            {
                d += 360f;
            }
            return d;
        }

        /// <summary>
        /// Only Quaternion, float, int, double, Vector3, Vector2 and Color values get in-between
        /// values here; HOTween also has plugins that run Rect, Vector4 and string values, which
        /// this stub leaves at the start value until the end.
        /// </summary>
        private static object Interpolate(object from, object to, float t, Type type)
        {
            if (type == typeof(Quaternion))
            {
                Vector3 a = from is Quaternion ? ((Quaternion)from).eulerAngles : (Vector3)from;
                Vector3 b = to is Quaternion ? ((Quaternion)to).eulerAngles : (Vector3)to;
                return Quaternion.Euler(a + (b - a) * t);
            }
            if (type == typeof(float))
            {
                float a = Convert.ToSingle(from);
                float b = Convert.ToSingle(to);
                return a + (b - a) * t;
            }
            if (type == typeof(int))
            {
                float a = Convert.ToSingle(from);
                float b = Convert.ToSingle(to);
                return (int)Math.Round(a + (b - a) * t);
            }
            if (type == typeof(double))
            {
                double a = Convert.ToDouble(from);
                double b = Convert.ToDouble(to);
                return a + (b - a) * t;
            }
            if (type == typeof(Vector3))
            {
                Vector3 a = (Vector3)from;
                Vector3 b = (Vector3)to;
                return a + (b - a) * t;
            }
            if (type == typeof(Vector2))
            {
                Vector2 a = (Vector2)from;
                Vector2 b = (Vector2)to;
                return a + (b - a) * t;
            }
            if (type == typeof(Color))
            {
                Color a = (Color)from;
                Color b = (Color)to;
                return a + (b - a) * t;
            }
            // A value that cannot be run in between is set at the end.
            return t >= 1f ? to : from;
        }

        private static float Ease(EaseType ease, float t)
        {
            switch (ease)
            {
                case EaseType.Linear:
                    return t;
                case EaseType.EaseInQuad:
                    return t * t;
                case EaseType.EaseOutQuad:
                    return -t * (t - 2f);
                case EaseType.EaseInOutQuad:
                    return t < 0.5f ? 2f * t * t : -2f * t * t + 4f * t - 1f;
                case EaseType.EaseInQuint:
                    return t * t * t * t * t;
                case EaseType.EaseOutQuint:
                    float u = t - 1f;
                    return u * u * u * u * u + 1f;
                case EaseType.EaseInOutQuint:
                    if (t < 0.5f)
                    {
                        return 16f * t * t * t * t * t;
                    }
                    float v = 2f * t - 2f;
                    return 0.5f * v * v * v * v * v + 1f;
            }
            return t;
        }
    }
}
