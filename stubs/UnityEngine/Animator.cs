// Stands in for Unity's Animator: no clips are played; it keeps its parameters, the state it was told
// to play or cross-fade to, and its layer weights. A state has no clip, so its length is 0 and its
// normalized time reports it finished.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        private int mShortNameHash;
        private float mLength;
        private float mNormalizedTime;

        internal AnimatorStateInfo(int nameHash, float length, float normalizedTime)
        {
            mShortNameHash = nameHash;
            mLength = length;
            mNormalizedTime = normalizedTime;
        }

        public int shortNameHash { get { return mShortNameHash; } }
        public float length { get { return mLength; } }
        public float normalizedTime { get { return mNormalizedTime; } }

        public bool IsName(string name)
        {
            return Animator.StringToHash(name) == mShortNameHash;
        }
    }

    public struct AnimatorClipInfo
    {
        private AnimationClip mClip;

        public AnimationClip clip { get { return mClip; } }
    }

    public class AnimationClip : Object
    {
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        private readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
        private int stateHash;
        private float stateStart;

        public Animator()
        {
            speed = 1f;
        }

        public float speed { get; set; }

        internal static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return (int)~crc;
        }

        // 触发器没有状态机来消耗, 记下即视为已被消耗
        public void SetTrigger(string name)
        {
            parameters[StringToHash(name)] = false;
        }

        public void ResetTrigger(string name)
        {
            parameters[StringToHash(name)] = false;
        }

        public void SetBool(string name, bool value)
        {
            parameters[StringToHash(name)] = value;
        }

        /// <summary>
        /// The layer and normalizedTime arguments are ignored here: one state is shared by all
        /// layers and starts from its beginning, unlike Unity, which starts it at that time on that
        /// layer.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            EnterState(StringToHash(stateName));
        }

        /// <summary>
        /// transitionDuration is ignored, so the state switches at once with no blend, unlike
        /// Unity, which blends over that time.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime)
        {
            EnterState(StringToHash(stateName));
        }

        public void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime)
        {
            EnterState(stateNameHash);
        }

        private void EnterState(int hash)
        {
            stateHash = hash;
            stateStart = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // 没有动画片段: 状态长度为 0, 一进入即播完
            float length = 0f;
            float elapsed = (Time.time - stateStart) * speed;
            return new AnimatorStateInfo(stateHash, length, length > 0f ? elapsed / length : 1f);
        }

        /// <summary>
        /// This always returns an empty array because no clip is ever played, unlike Unity, which
        /// lists the clips of the current state.
        /// </summary>
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return new AnimatorClipInfo[0];
        }

        public float GetLayerWeight(int layerIndex)
        {
            float weight;
            if (layerWeights.TryGetValue(layerIndex, out weight))
            {
                return weight;
            }
            return layerIndex == 0 ? 1f : 0f;
        }
    }
}
