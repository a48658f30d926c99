/*
 * Places the effect once, in DoInit, at PosList[Param.posIndex] plus Param.offset. The other
 * phases are empty, so the effect stays where it was put.
 */
using UnityEngine;

namespace bralania.god.battlestage
{
    public class PosEffectAction : EffectAction
    {
        public PosEffectAction(EffectControllerX effectCtrl, EffectActionParam param) : base(effectCtrl, param) { }

        protected override void DoInit()
        {
            EffectPosX = EffectCtrl.PosList[Param.posIndex].x;
            EffectPosY = EffectCtrl.PosList[Param.posIndex].y;

            var offset = Param.offset;
            // Mirror flips the horizontal offset: point x 4 with offset x 1 gives 5, or 3 when
            // mirrored.
            if (Mirror)
            {
                EffectPosX -= offset.x * 1f;
            }
            else
            {
                EffectPosX += offset.x * 1f;
            }
            EffectPosY += offset.y * 1f;
        }

        protected override void DoStart() { }

        protected override void DoUpdate() { }

        protected override void DoPause() { }

        protected override void DoResume() { }

        protected override void DoEnd() { }
    }
}
