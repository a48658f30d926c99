/*
 * Buff that periodically applies a list of buff models to live battlers in a range around the
 * buff's Target, on the Target's own side or the enemy side. It listens on the event named by the
 * model's UpdatePoint. HandleWork checks the round interval and picks the formation through the
 * inherited firer. ApplyBuff then gates each battler by level and chance.
 */
namespace bralania.god.battle {

    using System.Collections.Generic;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;

    /// <summary>
    /// 隔N轮给附近[我方/敌方]施加几率附加状态
    /// </summary>
    class RelBuffByRateBuff : GodBattleBuff {

        int pro;
        SkillRange range;
        SkillTarget targetType;
        int succLevel;
        int workRoundInterval;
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
            this.workRoundInterval = (int)this.GetStatusValue(BuffStatusType.WORK_ROUND_INTERVAL);
            
			// 使用特殊事件替代回合开始，保证是在Update之后执行
            this.AddHandler(this.Model.UpdatePoint, this.HandleWork);
        }
        
        void HandleWork(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;

            // 没到回合 返回
            if (this.workRoundInterval > 0 && this.currRound % this.workRoundInterval != 0) {
                return;
            }

            BattleFormation battleFormation;
            // Positions are always centred on the buff's Target; only the formation depends on
            // targetType.
            IList<Position> targetPositions = SkillRanges.CountTargetPostion(this.range, this.Target.Position);
            if (this.targetType == SkillTarget.SELF) {
                // SELF uses the Target's own camp. Any other value uses the enemy camp from
                // Camps.GetEnemyCamp.
                battleFormation = this.firer.GetFormation(this.Target.Camp);
            } else {
                battleFormation = this.firer.GetFormation(Camps.GetEnemyCamp(this.Target.Camp));
            }

            foreach (var id in targetPositions) {
                Battler targetBattler = battleFormation.GetBattler(id);
                if (targetBattler == null || !targetBattler.Live) continue;
                this.ApplyBuff(targetBattler);
            }
        }

        void ApplyBuff(Battler target) {
            // At or below SUCC_LEVEL no roll is needed. Above it, one REL_BUFF_PRO roll decides
            // for the whole list.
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
