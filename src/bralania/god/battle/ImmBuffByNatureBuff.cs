/*
 * Buff that, before another buff takes effect on its holder, may mark that buff as immune when its
 * nature matches. The chance comes from the IMM_BUFF_PRO status.
 */
namespace bralania.god.battle {
    using System;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;

    /// <summary>
    /// 根据性质免疫对应的状态
    /// </summary>
    class ImmBuffByNatureBuff : GodBattleBuff {
        
        BuffNature immBuffNature;
        int immPct;
      
        protected override void SubInit() {
            this.immBuffNature = this.GetStatusValue(BuffStatusType.IMM_BUFF_NATURE).To<BuffNature>();
            this.immPct = (int)this.GetStatusValue(BuffStatusType.IMM_BUFF_PRO);
            
            this.AddHandler(BattlerEventType.BUFF_WILL_WORK, this.HandleBuffWillWork);
        }
        
        void HandleBuffWillWork(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;

            BuffWillWorkArgs args = (BuffWillWorkArgs)e.Args;
            // A _NULL nature matches every incoming buff; otherwise HasType on the incoming buff
            // type's nature decides. The chance roll happens only after a match.
            if (this.immBuffNature == BuffNature._NULL || this.immBuffNature.HasType(args.Buff.Model.Type.Nature)) {
                if (BattleUtil.ProJudge(this.immPct)) {
                    args.SetImmuneBuff();
                }
            }
        }
    }
}
