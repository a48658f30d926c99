/*
 * Describes one effect step in a serializable form for the inspector, and maps an EffectActionType
 * to the EffectAction subclass that runs it.
 */
using Holoville.HOTween;
using System;
using UnityEngine;

namespace bralania.god.battlestage {
    [Serializable]
    public class EffectActionParam {

        public enum DurationType {
            TIME, // アクション再生時間（秒）
            NORMALIZED_TIME, // Animatorの再生時間（値は0〜1.0を用います）
        }
        public string actionName;
        public EffectActionType actionType;
        public int posIndex; // 座標（0-3）
        public Vector2 offset;
        public Vector2 destOffset;
        public int destPosIndex = 1;
        public int targetIndex; // ターゲット（0-3）
        /// <summary>
        /// Chooses whether EffectAction.IsAlive compares duration with seconds (CurrTime) or with
        /// the state's normalized time.
        /// </summary>
        public DurationType durationType;
        public float duration = 1f; // 単位を秒にします。-1は単純移動型の場合時間固定オフで使用します。
        public EaseType easeType;
        /// <summary>
        /// Name of the Animator state that EffectAction cross-fades to and waits for before the
        /// step really starts.
        /// </summary>
        public string stateName;
        public float destDistance;

    }

    public static class EffectActionTypes {

        /// <summary>
        /// POS, MOUNT and TRACK_LINE_POS build actions; every other type returns null, which
        /// EffectControllerX.NextAction skips over to the next param.
        /// </summary>
        public static EffectAction CreateAction(this EffectActionType self, EffectControllerX effectCtrl, EffectActionParam param) {

            switch (self) {
                case EffectActionType.POS:
                    return new PosEffectAction(effectCtrl, param);
                case EffectActionType.MOUNT:
                    return new MountEffectAction(effectCtrl, param);
                case EffectActionType.TRACK_LINE_POS:
                    return new TrackLinePosEffectAction(effectCtrl, param);
                case EffectActionType.TRACK_PARABOLA_POS:
                    break;
                case EffectActionType.TRACK_LINK_POS:
                    break;
                default:
                    break;
            }
            return null;
        }

    }

}
