/*
 * Carries what Effect.Play needs: a mirror flag, MAX_POINT fixed slots of positions and target
 * transforms, and an optional list of audio cues. Slots that are not set keep their defaults, a
 * zero vector and a null transform.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.common;

namespace bralania.god.battlestage
{
    public class EffectParam
    {
        public class EffectAudioParam
        {
            /// <summary>
            /// Private constructor and private setters, so name and delay are fixed by Create.
            /// </summary>
            private EffectAudioParam() { }
            public static EffectAudioParam Create(string name, int delay)
            {
                return new EffectAudioParam(){Name = name, Delay = delay};
            }
            public string Name { get; private set; }
            public int Delay { get; private set; }
        }

        /// <summary>
        /// Both arrays are sized from this; an index outside 0 to 3 throws IndexOutOfRangeException
        /// in the getters and setters.
        /// </summary>
        public static readonly int MAX_POINT = 4;

        private bool mirror = false;
        private bool noReversal = false;
        private Vector2[] posList = new Vector2[MAX_POINT];
        private Transform[] targetList = new Transform[MAX_POINT];

        public EffectParam() { }
        
        public bool Mirror
        {
            get { return mirror; }
            set { mirror = value; }
        }
        
        public bool IsNoReversal
        {
            get { return noReversal; }
            set { noReversal = value ; }
        }

        public void SetPos(int index, Vector2 pos)
        {
            posList[index] = pos;
        }

        public Vector2 GetPos(int index)
        {
            return posList[index];
        }

        public void SetTarget(int index, Transform target)
        {
            targetList[index] = target;
        }

        public Transform GetTarget(int index)
        {
            return targetList[index];
        }

        /// <summary>
        /// Null until the first AddAudio, which is what HasAudio tests; Effect.Play walks the list
        /// only when HasAudio is true.
        /// </summary>
        public IList<EffectAudioParam> AudioParamList { get; private set; }

        public bool HasAudio
        {
            get { return AudioParamList != null; }
        }

        public void AddAudio(string name, int delay)
        {
            if (AudioParamList == null)
            {
                AudioParamList = new List<EffectAudioParam>();
            }
            AudioParamList.Add(EffectAudioParam.Create(name, delay));
        }
    }
}
