/*
 * Buff that, when its holder is hurt by a skill, adds or removes MP for every battler in a
 * configured range. SubInit reads flat and percentage amounts, the range and the target side from
 * the buff status, and registers HandleHurt. HandleHurt calls AlterMP once for the increase and
 * once for the decrease when either amount is set.
 */
namespace bralania.god.battle {
using System.Collections.Generic;
    using System.Linq;
    using bralania.core;
    using bralania.god;
    using bralania.god.basal;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 收到伤害 增减[自/敌] 内力
    /// </summary>
    class Hurt2AlterMPBuff : GodBattleBuff {

        int increaseNum;
        int increasePct;
        
        int decreaseNum;
        int decreasePct;

        SkillRange range;
        SkillTarget targetType;
        
        protected override void SubInit() {
            increaseNum = (int)this.GetStatusValue(BuffStatusType.MP_INC);
            increasePct = (int)this.GetStatusValue(BuffStatusType.MP_INC_PCT);
            decreaseNum = (int)this.GetStatusValue(BuffStatusType.MP_RED);
            decreasePct = (int)this.GetStatusValue(BuffStatusType.MP_RED_PCT);
            this.range = this.GetStatusValue(BuffStatusType.RANGE).To<SkillRange>();
            this.targetType = this.GetStatusValue(BuffStatusType.TARGET_TYPE).To<SkillTarget>();
            this.AddHandler(BattlerEventType.HURT_BY_SKILL, this.HandleHurt);
        }
        
        void HandleHurt(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            // Increase and decrease are independent. If both pairs are configured, each affected
            // battler gets MP added and then reduced on the same hit.
            if (this.increaseNum > 0 || this.increasePct > 0) {
                this.AlterMP(e.GetArgs<HurtBySkillArgs>(), true);
            }

            if (this.decreaseNum > 0 || this.decreasePct > 0) {
                this.AlterMP(e.GetArgs<HurtBySkillArgs>(), false);
            }
        }

        void AlterMP(HurtBySkillArgs args, bool added) {
            Battler target;
            int num;
            Battler from;
            BattleFormation targetFormation;
            IList<Position> targetPositions;
            // With OTHER the area is centred on the skill's releaser within the releaser's
            // formation. Otherwise it is centred on the hit battler within the target formation.
            if (targetType == SkillTarget.OTHER) {
                from = args.Firer.Releaser;
                targetFormation = args.Firer.ReleaserFormation;
                targetPositions = SkillRanges.CountTargetPostion(this.range, from.Position);
            } else {
                from = args.Bout.Target;
                targetFormation = args.Firer.TargetFormation;
                targetPositions = SkillRanges.CountTargetPostion(this.range, from.Position);
            }
            
            foreach (Position position in targetPositions) {
                target = targetFormation.GetBattler(position);
                // Range positions that hold no battler are skipped.
                if (target == null) continue;

                if (added) {
                    // The amount is the flat value plus a share of each target's own MaxMP,
                    // truncated to int. For example, a flat 20 with a zero percentage gives 20 to
                    // every target.
                    num = this.increaseNum + (int)(target.MaxMP * BattleUtil.PCT2Float(this.increasePct));
                    target.AddMP(num, this);
                } else {
                    num = this.decreaseNum + (int)(target.MaxMP * BattleUtil.PCT2Float(this.decreasePct));
                    target.ReduceMP(num, this);
                }
            }
        }
    }
}
