/*
 * Keeps the effect pinned to a target. DoInit and DoUpdate both call UpdatePos, so the effect
 * follows the target while it moves. The other phases add nothing.
 */
using UnityEngine;

namespace bralania.god.battlestage
{
    public class MountEffectAction : EffectAction
    {
        public MountEffectAction(EffectControllerX effectCtrl, EffectActionParam param) : base(effectCtrl, param) { }

        protected override void DoInit()
        {
            UpdatePos();
            // 设置方向
            EffectTransform.localRotation = Quaternion.identity;
        }

        protected override void DoStart() { }

        protected override void DoUpdate()
        {
            UpdatePos();
        }

        protected override void DoPause() { }

        protected override void DoResume() { }

        protected override void DoEnd() { }

        private void UpdatePos()
        {
            // Reads the target from EffectCtrl.TargetList at Param.targetIndex and adds
            // Param.offset, subtracting x when Mirror is set. For example, target x 5 with offset
            // x 2 gives 7, or 3 when mirrored.
            var target = EffectCtrl.TargetList[Param.targetIndex];
            EffectWorldPosX = target.position.x;
            EffectWorldPosY = target.position.y;
            var offset = Param.offset;
            if (Mirror)
            {
                EffectWorldPosX -= offset.x * 1f;
            }
            else
            {
                EffectWorldPosX += offset.x * 1f;
            }

            EffectWorldPosY += offset.y * 1f;
        }
    }
}
