/*
 * Moves the effect in a straight line between two points of EffectCtrl.PosList using a HOTween
 * tween. DoInit puts it at the start point, and DoStart creates the tween toward the end point and
 * turns the effect to face along the path. The tween's completion callback ends the action's life
 * through IsAlive. DoPause, DoResume and DoEnd forward to the tween, so they need DoStart to have
 * run first.
 */
using UnityEngine;
using Holoville.HOTween;

namespace bralania.god.battlestage
{
    public class TrackLinePosEffectAction : EffectAction
    {
        private Tweener tween;
        /// <summary>
        /// Set only by the tween's completion callback; while it is false, IsAlive keeps the action
        /// running.
        /// </summary>
        private bool tweenCompleted;

        public TrackLinePosEffectAction(EffectControllerX effectCtrl, EffectActionParam param) : base(effectCtrl, param) { }

        protected override void DoInit()
        {
            EffectTransform.localPosition = GetStartPosition();
        }

        protected override void DoStart()
        {
            TweenParms t = new TweenParms();
            t.Ease(Param.easeType);
            // Time.timeScale is read once here, so the tween keeps the game speed that was current
            // when it started.
            t.TimeScale(Time.timeScale);
            t.Prop("localPosition", GetEndPosition());
            t.OnComplete(OnTweenComplete);
            tween = HOTween.To(EffectTransform, Param.duration, t);

            SetRotation();
        }

        protected override void DoUpdate() { }

        protected override void DoPause()
        {
            tween.Pause();
        }

        protected override void DoResume()
        {
            tween.Play();
        }

        protected override void DoEnd()
        {
            tween.Kill();
        }

        private void OnTweenComplete()
        {
            tweenCompleted = true;
        }

        protected override bool IsAlive()
        {
            return !tweenCompleted;
        }

        public override void Dispose()
        {
            base.Dispose();
            tween = null;
        }

        private Vector3 GetStartPosition()
        {
            var position = EffectTransform.localPosition;
            position.x = EffectCtrl.PosList[Param.posIndex].x;
            position.y = EffectCtrl.PosList[Param.posIndex].y;

            var offset = Param.offset;
            if (Mirror)
            {
                position.x -= offset.x * 1f;
            }
            else
            {
                position.x += offset.x * 1f;
            }
            position.y += offset.y * 1f;

            return position;
        }

        private Vector3 GetEndPosition()
        {
            var endPos2D = EffectCtrl.PosList[Param.destPosIndex];
            var endPos3D = new Vector3(endPos2D.x, endPos2D.y, EffectTransform.localPosition.z);
            var offset = Param.destOffset;
            // The destination uses Param.destPosIndex and Param.destOffset and takes its mirror
            // flag from EffectCtrl.Mirror. It keeps z from the current local position, so only x
            // and y move.
            var mirror = EffectCtrl.Mirror;
            if (mirror)
            {
                endPos3D.x -= offset.x * 1f;
            }
            else
            {
                endPos3D.x += offset.x * 1f;
            }
            endPos3D.y += offset.y * 1f;

            return endPos3D;
        }

        private void SetRotation()
        {
            var dir = GetEndPosition() - GetStartPosition();
            var z = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            var q = Quaternion.Euler(0, 0, z);
            // Mirroring turns the angle by half a turn: 30 degrees gives ny 150, then 210; 270
            // gives ny -90, then 90; 180 gives ny 0, which is kept.
            if (Mirror)
            {
                var eulerAngles = q.eulerAngles;
                var ny = 180 - eulerAngles.z;
                if (ny > 0)
                {
                    ny = 360 - ny;
                }
                else if (ny < 0)
                {
                    ny = Mathf.Abs(ny);
                }

                eulerAngles.z = ny;
                q.eulerAngles = eulerAngles;
            }

            EffectTransform.localRotation = q;
        }

        private void ResetRotation()
        {
            EffectTransform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }
}
