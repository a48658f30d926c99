/*
 * Buff that, when its holder is hurt by a skill, applies a list of buff models to live battlers in
 * a range. SubInit resolves the models and settings once. HandleHurtBySkill chooses the area, and
 * ApplyBuff gates and builds one new buff per model for each battler.
 */
namespace bralania.god.battle {
    using System;
    using System.Collections.Generic;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 受伤害时附加给其他友方状态
    /// </summary>
    class RelBuffHurtBuff : GodBattleBuff {
        
        int pro;
        SkillRange range;
        SkillTarget targetType;
        int succLevel;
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
            this.AddHandler(BattlerEventType.HURT_BY_SKILL, this.HandleHurtBySkill);
        }
        
        void HandleHurtBySkill(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            HurtBySkillArgs args = e.GetArgs<HurtBySkillArgs>();

            Battler target;
            BattleFormation battleFormation;
            IList<Position> targetPositions;
            // OTHER centres the range on the skill's releaser in the releaser's formation.
            // Otherwise the range is centred on the hurt bout's target in the target formation.
            if (this.targetType == SkillTarget.OTHER) {
                target = args.Firer.Releaser;
                battleFormation = args.Firer.ReleaserFormation;
                targetPositions = SkillRanges.CountTargetPostion(this.range, target.Position);
            } else {
                target = args.Bout.Target;
                battleFormation = args.Firer.TargetFormation;
                targetPositions = SkillRanges.CountTargetPostion(this.range, target.Position);
            }

            foreach (var id in targetPositions) {
            	Battler targetBattler = battleFormation.GetBattler(id);
                // Null slots and dead battlers are filtered here, and ApplyBuff checks Live again.
                if (targetBattler == null || !targetBattler.Live) continue;
                this.ApplyBuff(targetBattler);
            }
        }

        void ApplyBuff(Battler target) {
            if (!target.Live) return;
            // At or below SUCC_LEVEL the buffs apply without a roll. Above it, a single
            // REL_BUFF_PRO roll decides for every model in the list.
            if (target.Level > this.succLevel && !BattleUtil.ProJudge(this.pro)) {
                return;
            }

            foreach (var buff in this.buffList) {
                // The new buff takes this buff's own firer and bout, not the firer of the skill
                // that caused the hurt.
                BattleBuff battleBuff =
                    BattleBuffBuilder.Create().SetBuffModel(buff).SetTarget(target)
                        .SetFirer(this.firer, this.bout).Build();

                target.AddBuff(battleBuff);
            }
        }
    }
}
