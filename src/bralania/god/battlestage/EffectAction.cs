/*
 * Base class for one step of an effect. It switches the shared Animator to the step's state and
 * lets subclasses react through the Do hooks. Start holds the animator at speed 0 on the new
 * state. Update waits until that state is current at normalized time 0, then calls DoStart and
 * releases the speed. From then on it calls DoUpdate until IsAlive fails, and then ends the step
 * and invokes the callback given to Start. Pause, Resume and End reach their hooks only after this
 * real start.
 */
using System;
using UnityEngine;

namespace bralania.god.battlestage {

    public abstract class EffectAction : IDisposable {

        private enum InnerState {
            NONE, STARTED, PAUSED, END
        }

        private EffectActionParam param;
        private EffectControllerX effectCtrl;
        private GameObject effectGameObject;
        private Transform effectTransform;
        private Animator effectAnimator;

        private InnerState state = InnerState.NONE;
        /// <summary>
        /// True once DoStart has run; it gates DoPause and DoEnd, while realPause makes DoResume
        /// run only after a matching DoPause.
        /// </summary>
        private bool realStartd = false;
        private bool realPause = false;
        private Action<EffectAction> callback;

        public EffectAction(EffectControllerX effectCtrl, EffectActionParam param) {
            this.param = param;
            this.effectCtrl = effectCtrl;
            this.effectGameObject = effectCtrl.gameObject;
            // Reads the property backed by the field set on the line above, so these two
            // assignments must stay in this order.
            this.effectTransform = EffectGameObject.transform;
            this.effectAnimator = effectCtrl.Animator;
        }

        public EffectActionParam Param {
            get { return param; }
        }

        public EffectControllerX EffectCtrl {
            get { return effectCtrl; }
        }

        public GameObject EffectGameObject {
            get { return effectGameObject; }
        }

        public Transform EffectTransform {
            get { return effectTransform; }
        }

        public Animator EffectAnimator {
            get { return effectAnimator; }
        }

        private AnimatorStateInfo CurrStateInfo {
            get { return EffectAnimator.GetCurrentAnimatorStateInfo(0); }
        }

        protected float CurrTime {
            get {
                AnimatorStateInfo curr = CurrStateInfo;
                // Seconds into the state: a 2 s clip at normalized time 0.25 gives 0.5. A looping
                // state's normalized time grows past 1, so this keeps growing.
                return curr.length * curr.normalizedTime;
            }
        }

        protected float CurrNormalizedTime {
            get { return CurrStateInfo.normalizedTime; }
        }

        public void Start(Action<EffectAction> callback) {
            this.callback = callback;
            state = InnerState.STARTED;
            // Speed 0 holds the animator at the start of the new state until Update sees it, so
            // DoStart lines up with the clip's first frame.
            effectAnimator.speed = 0;
            // A zero-length cross-fade on layer 0 at normalized time 0 switches immediately and
            // starts from the beginning.
            effectAnimator.CrossFade(Param.stateName, 0f, 0, 0f);
            DoInit();
        }

        public void Update() {
            if (state == InnerState.STARTED) {
                if (CurrStateInfo.IsName(Param.stateName)) {
                    if (!realStartd && CurrNormalizedTime == 0f) {
                        realStartd = true;
                        DoStart();
                        effectAnimator.speed = 1f;
                    }
                    if (realStartd) {
                        if (IsAlive()) {
                            DoUpdate();
                        }
                        else {
                            // End runs before the callback; the callback
                            // (EffectControllerX.ActionCallback) disposes this action, so nothing
                            // after it may use its fields.
                            End();
                            if (callback != null) {
                                callback.Invoke(this);
                            }
                        }
                    }
                }
            }
        }

        public void Pause() {
            // Pausing before the real start only changes state; no DoPause runs, and since
            // realPause stays false, Resume runs no DoResume either.
            if (state == InnerState.STARTED) {
                state = InnerState.PAUSED;
                if (realStartd) {
                    realPause = true;
                    DoPause();
                }
            }
        }

        public void Resume() {
            if (state == InnerState.PAUSED) {
                state = InnerState.STARTED;
                if (realPause) {
                    realPause = false;
                    DoResume();
                }
            }
        }

        public void End() {
            // Ending an action that never started, or ending it twice, is ignored.
            if (state != InnerState.END && state != InnerState.NONE) {
                state = InnerState.END;
                if (realStartd) {
                    DoEnd();
                }
            }
        }

        protected virtual bool IsAlive() {
            // -1 keeps the action alive until it is ended from outside, for example by
            // EffectControllerX.Stop.
            if (Param.duration == -1) {
                return true;
            }
            switch (param.durationType) {
                case EffectActionParam.DurationType.TIME:
                    if (CurrTime < Param.duration) {
                        return true;
                    }
                    break;
                case EffectActionParam.DurationType.NORMALIZED_TIME:
                    // Duration 1.0 gives 100 - 5 = 95; at normalized time 0.95 the rounded 95 is
                    // not below 95, so the action ends. The (int) cast truncates: 0.333 gives 33 -
                    // 5 = 28.
                    int frame = ((int)(Param.duration * 100)) - 5; // 5%フレームのずれを考慮
                    if (Mathf.RoundToInt(CurrNormalizedTime * 100) < frame) {
                        return true;
                    }
                    break;
            }
            return false;
        }

        ///// エフェクト座標制御

        protected float EffectScaleX {
            get { return effectTransform.localScale.x; }
            set {
                // Vector3 is a value type, so each setter copies the vector, changes one axis and
                // writes it back, keeping the other axes.
                Vector3 scale = effectTransform.localScale;
                scale.x = value;
                effectTransform.localScale = scale;
            }
        }

        protected float EffectPosX {
            get { return effectTransform.localPosition.x; }
            set {
                Vector3 localPos = effectTransform.localPosition;
                localPos.x = value;
                effectTransform.localPosition = localPos;
            }
        }

        protected float EffectPosY {
            get { return effectTransform.localPosition.y; }
            set {
                Vector3 localPos = effectTransform.localPosition;
                localPos.y = value;
                effectTransform.localPosition = localPos;
            }
        }

        protected float EffectWorldPosX {
            get { return effectTransform.position.x; }
            set {
                Vector3 pos = effectTransform.position;
                pos.x = value;
                effectTransform.position = pos;
            }
        }

        protected float EffectWorldPosY {
            get { return effectTransform.position.y; }
            set {
                Vector3 pos = effectTransform.position;
                pos.y = value;
                effectTransform.position = pos;
            }
        }

        protected float EffectScaleY {
            get { return effectTransform.localScale.y; }
            set {
                Vector3 scale = effectTransform.localScale;
                scale.y = value;
                effectTransform.localScale = scale;
            }
        }

        protected bool Mirror {
            get { return EffectCtrl.Mirror; }
        }

        public virtual void Dispose() {
            // After Dispose the action holds no references and must not be updated, paused or
            // ended again.
            param = null;
            effectCtrl = null;
            effectGameObject = null;
            effectTransform = null;
            effectAnimator = null;
            callback = null;
        }

        protected abstract void DoInit();
        protected abstract void DoStart();
        protected abstract void DoUpdate();
        protected abstract void DoPause();
        protected abstract void DoResume();
        protected abstract void DoEnd();

    }
}
