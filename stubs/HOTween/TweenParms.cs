// Stands in for HOTween's TweenParms: the settings of a tween, written in a chain: the properties or
// fields to run and their end values, ease, delay, loops, time scale, auto-kill and callbacks.
using System.Collections.Generic;
using Holoville.HOTween.Core;

namespace Holoville.HOTween
{
    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
        internal EaseType easeType = EaseType.EaseOutQuad;
        internal float delay = 0f;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal float timeScale = 1f;
        internal bool autoKill = true;
        internal TweenDelegate.TweenCallback onStart;
        internal TweenDelegate.TweenCallback onUpdate;
        internal TweenDelegate.TweenCallback onComplete;
        internal TweenDelegate.TweenCallbackWParms onCompleteWParms;
        internal object[] onCompleteParms;

        /// <summary>
        /// The settings as they are when a tween is made of them: a later change to these parms (one
        /// TweenParms reused for another tween) leaves that tween as it was.
        /// </summary>
        internal TweenParms Copy()
        {
            return (TweenParms)MemberwiseClone();
        }

        /// <summary>
        /// Runs the named property or field of the target to the end value.
        /// </summary>
        public TweenParms Prop(string p_propName, object p_endVal)
        {
            props.Add(new KeyValuePair<string, object>(p_propName, p_endVal));
            return this;
        }

        public TweenParms Ease(EaseType p_easeType)
        {
            easeType = p_easeType;
            return this;
        }

        /// <summary>
        /// Seconds to wait before the tween starts.
        /// </summary>
        public TweenParms Delay(float p_delay)
        {
            delay = p_delay;
            return this;
        }

        /// <summary>
        /// Number of loops (-1: without end) and how they repeat.
        /// </summary>
        public TweenParms Loops(int p_loops, LoopType p_loopType)
        {
            loops = p_loops;
            loopType = p_loopType;
            return this;
        }

        /// <summary>
        /// Speed of the tween's time against the frame time.
        /// </summary>
        public TweenParms TimeScale(float p_timeScale)
        {
            timeScale = p_timeScale;
            return this;
        }

        /// <summary>
        /// Whether the tween is dropped once complete (else it can be restarted).
        /// </summary>
        public TweenParms AutoKill(bool p_active)
        {
            autoKill = p_active;
            return this;
        }

        public TweenParms OnStart(TweenDelegate.TweenCallback p_function)
        {
            onStart = p_function;
            return this;
        }

        public TweenParms OnUpdate(TweenDelegate.TweenCallback p_function)
        {
            onUpdate = p_function;
            return this;
        }

        public TweenParms OnComplete(TweenDelegate.TweenCallback p_function)
        {
            onComplete = p_function;
            onCompleteWParms = null;
            return this;
        }

        /// <summary>
        /// Calls the function on completion with a TweenEvent holding the parameters.
        /// </summary>
        public TweenParms OnComplete(TweenDelegate.TweenCallbackWParms p_function, params object[] p_funcParms)
        {
            onCompleteWParms = p_function;
            onCompleteParms = p_funcParms;
            onComplete = null;
            return this;
        }
    }
}
