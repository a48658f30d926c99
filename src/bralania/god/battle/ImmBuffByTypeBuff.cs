/*
 * Same flow as the nature-based immunity buff, but it matches on the incoming buff's BuffType,
 * looked up by id from the IMM_BUFF_TYPE status. It rolls IMM_BUFF_PRO before calling
 * SetImmuneBuff.
 */
namespace bralania.god.battle {
    using System;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 根据种类免疫对应的状态
    /// </summary>
    class ImmBuffByTypeBuff : GodBattleBuff {
        
        BuffType immBuffType;
        int immPct;

        protected override void SubInit() {
            this.immBuffType = BuffType.ForID((int)this.GetStatusValue(BuffStatusType.IMM_BUFF_TYPE));
            this.immPct = (int)this.GetStatusValue(BuffStatusType.IMM_BUFF_PRO);
            
            this.AddHandler(BattlerEventType.BUFF_WILL_WORK, this.HandleBuffWillWork);
        }
        
        void HandleBuffWillWork(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;

            BuffWillWorkArgs args = (BuffWillWorkArgs)e.Args;
            // BuffType.NULL matches every incoming buff; otherwise HasType on the configured type
            // decides. A failed roll leaves the incoming buff to work normally.
            if (this.immBuffType == BuffType.NULL || this.immBuffType.HasType(args.Buff.Model.Type)) {
                if (BattleUtil.ProJudge(this.immPct)) {
                    args.SetImmuneBuff();
                }
            }
        }
    }
}
