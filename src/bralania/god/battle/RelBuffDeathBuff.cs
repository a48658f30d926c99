/*
 * Buff that, when REMOVE_START fires for its holder, applies a list of buff models to every live
 * non-totem battler on the Target's own side or the enemy side, with no range limit.
 */
namespace bralania.god.battle {
    
    using System.Collections.Generic;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;

    /// <summary>
    /// 死亡时给全体施加几率附加状态
    /// </summary>
    class RelBuffDeathBuff : GodBattleBuff {

        int pro;
        SkillTarget targetType;
        int succLevel;
        /// <summary>
        /// Built once from the comma-separated REL_BUFF_ALIAS, with each alias resolved through
        /// DomainUtil.GetModel in order.
        /// </summary>
        List<BuffModel> buffList = new List<BuffModel>();
        
        protected override void SubInit() {
            this.pro = (int)this.GetStatusValue(BuffStatusType.REL_BUFF_PRO);
            this.succLevel = (int)this.GetStatusValue(BuffStatusType.SUCC_LEVEL);
            string alias = (string)this.GetStatusValue(BuffStatusType.REL_BUFF_ALIAS);
            string[] tmp = alias.Split(',');
            foreach (string item in tmp) {
                this.buffList.Add(DomainUtil.GetModel<BuffModel>(item));
            }
            this.targetType = this.GetStatusValue(BuffStatusType.TARGET_TYPE).To<SkillTarget>();

            this.AddHandler(BattlerEventType.REMOVE_START, this.HandleRemoveStart);
        }
        
        void HandleRemoveStart(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            
            BattleFormation battleFormation;
            // SELF selects the formation of the Target's camp. Any other target type selects the
            // enemy camp's formation.
            if (this.targetType == SkillTarget.SELF) {
                battleFormation = this.firer.GetFormation(this.Target.Camp);
            } else {
                battleFormation = this.firer.GetFormation(Camps.GetEnemyCamp(this.Target.Camp));
            }

            // LiveBattlerList_NoTotem supplies the recipients, so this loop does no range, null or
            // liveness check of its own.
            foreach (var item in battleFormation.LiveBattlerList_NoTotem) {
            	this.ApplyBuff(item);
            }
        }
        
        void ApplyBuff(Battler target) {
            // A battler above SUCC_LEVEL is skipped unless REL_BUFF_PRO rolls true. The roll is
            // made per battler, not per model.
            if (target.Level > this.succLevel && !BattleUtil.ProJudge(this.pro)) {
                return;
            }

            foreach (var buff in this.buffList) {
                BattleBuff battleBuff =
                    BattleBuffBuilder.Create().SetBuffModel(buff).SetTarget(target)
                        .SetFirer(this.firer, this.bout).Build();

                target.AddBuff(battleBuff);
            }
        }
    }
}
