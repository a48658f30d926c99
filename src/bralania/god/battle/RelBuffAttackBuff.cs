/*
 * Buff that, on each SKILL_HIT from a non-passive skill, applies a list of buff models to live
 * battlers in a range around either the releaser or the hit target. HandleSkillHit picks the
 * formation and the centre. ApplyBuff gates each battler by level and chance, then builds and adds
 * one new buff per model.
 */
namespace bralania.god.battle {

    using System.Collections.Generic;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;

    /// <summary>
    /// 释放技能时触发新buff
    /// </summary>
    class RelBuffAttackBuff : GodBattleBuff {

        int pro;
        SkillRange range;
        SkillTarget targetType;
        int succLevel;
        /// <summary>
        /// Filled once in SubInit from the comma-separated REL_BUFF_ALIAS, in alias order, and
        /// reused for every hit.
        /// </summary>
        List<BuffModel> buffList = new List<BuffModel>();
        
        protected override void SubInit() {
            this.pro = (int)this.GetStatusValue(BuffStatusType.REL_BUFF_PRO);
            this.range = this.GetStatusValue(BuffStatusType.RANGE).To<SkillRange>();
            this.succLevel = (int)this.GetStatusValue(BuffStatusType.SUCC_LEVEL);
            string alias = (string)this.GetStatusValue(BuffStatusType.REL_BUFF_ALIAS);
            string[] tmp = alias.Split(',');
            foreach (string item in tmp) {
                this.buffList.Add(DomainUtil.GetModel<BuffModel>(item));
            }
            this.targetType = this.GetStatusValue(BuffStatusType.TARGET_TYPE).To<SkillTarget>();
            this.AddHandler(BattlerEventType.SKILL_HIT, this.HandleSkillHit);
        }
        
        void HandleSkillHit(EventInfo<BattlerEventArgs, Battler> e) {
            SkillHitArgs eventArgs = e.GetArgs<SkillHitArgs>();
            if (!this.CheckValid(eventArgs.Firer)) return;
            
            // 被动技能不算
            if (eventArgs.Firer.Skill.Passive) {
                return;
            }

            Battler target;
            BattleFormation battleFormation;
            IList<Position> targetPositions;
            // SELF centres the range on the releaser in the releaser's formation. Any other target
            // type centres it on this bout's target in the target formation.
            if (this.targetType == SkillTarget.SELF) {
                target = eventArgs.Firer.Releaser;
                battleFormation = eventArgs.Firer.ReleaserFormation;
                targetPositions = SkillRanges.CountTargetPostion(this.range, target.Position);
            } else {
                target = eventArgs.Bout.Target;
                battleFormation = eventArgs.Firer.TargetFormation;
                targetPositions = SkillRanges.CountTargetPostion(this.range, target.Position);
            }

            foreach (var id in targetPositions) {
            	Battler targetBattler = battleFormation.GetBattler(id);
				// Empty positions and dead battlers are skipped.
				if (targetBattler == null || !targetBattler.Live) continue;
				this.ApplyBuff(targetBattler, eventArgs.Bout);
            }
        }

        void ApplyBuff(Battler target, FireBout bout) {
            // Battlers at or below SUCC_LEVEL always receive the buffs; above it they need a
            // REL_BUFF_PRO roll. For example, with SUCC_LEVEL 10 a level-10 battler skips the roll
            // and a level-11 one rolls. One roll covers the whole list.
            if (target.Level > this.succLevel && !BattleUtil.ProJudge(this.pro)) {
                return;
            }

            foreach (var buff in this.buffList) {
                // 如果不是忽略命中类型，需要命中才可以加buff
                if (!buff.IgnoreHitType && bout != null && !bout.HitType.HasHitType(HitType.HIT)) {
                    continue;
                }
                
                BattleBuff battleBuff =
                    BattleBuffBuilder.Create().SetBuffModel(buff).SetTarget(target)
                        .SetFirer(this.firer, bout).Build();

                target.AddBuff(battleBuff);
            }
        }
    }
}
