// Stands in for HOTween's HOTween: starts tweens and advances them. The tweens run on the engine's frame
// loop: the first tween creates a GameObject "HOTween" (kept across level loads) holding this
// component, whose Update advances every tween by Time.deltaTime and drops those that are over.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
    public class HOTween : MonoBehaviour
    {
        private static HOTween instance;
        private static readonly List<Tweener> tweens = new List<Tweener>();

        /// <summary>
        /// Runs the properties named in the parms of the target from their current values to the given
        /// ones over duration seconds.
        /// </summary>
        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            return Add(new Tweener(p_target, p_duration, p_parms, false));
        }

        /// <summary>
        /// Sets the properties named in the parms of the target to the given values at once and runs them
        /// back to their current values over duration seconds.
        /// </summary>
        public static Tweener From(object p_target, float p_duration, TweenParms p_parms)
        {
            return Add(new Tweener(p_target, p_duration, p_parms, true));
        }

        /// <summary>
        /// Kills every tween of the target; no callback is called.
        /// </summary>
        public static void Kill(object p_target)
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.target == p_target)
                {
                    t.Kill();
                    tweens.Remove(t);
                }
            }
        }

        private static Tweener Add(Tweener tweener)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("HOTween");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<HOTween>();
            }
            tweens.Add(tweener);
            return tweener;
        }

        void Update()
        {
            float dt = Time.deltaTime;
            // Callbacks may start or kill tweens, so a copy is walked.
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.Update(dt))
                {
                    tweens.Remove(t);
                }
            }
        }
    }
}
