/*
 * Buff that runs after a skill ends and, if the SUCC_PRO roll passes, grants the event's sender MP
 * for each distinct battler that the skill's bouts left at zero or less HP.
 */
namespace bralania.god.battle {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 击杀[x]全部[y]加法力 状态
    /// </summary>
    class KillingAddMPBuff : GodBattleBuff {
        
        int mpInc;
        int mpIncPct;
        int succPro;

        protected override void SubInit() {
            this.mpInc = (int)this.GetStatusValue(BuffStatusType.MP_INC);
            this.mpIncPct = (int)this.GetStatusValue(BuffStatusType.MP_INC_PCT);
            this.succPro = (int)this.GetStatusValue(BuffStatusType.SUCC_PRO);
            
            this.AddHandler(BattlerEventType.USE_SKILL_END, this.HandleUseSkillEnd);
        }
        
        void HandleUseSkillEnd(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            
            // 成功机率
            if (!BattleUtil.ProJudge(this.succPro)) return;
            
            // The roll comes before the bouts are scanned, so a failed roll skips the whole kill
            // check.
            UseSkillEndArgs args = e.GetArgs<UseSkillEndArgs>();
            Battler target = e.Sender;

            // 处理击死
            HashSet<int> hpZeroSet = new HashSet<int>();
            // Targets are keyed by ItemID, so a battler hit by several bouts counts once.
            foreach (FireBout bout in args.Firer) {
                if (bout.Target.HP <= 0) {
                    hpZeroSet.Add(bout.Target.ItemID);
                }
            }
            
            // 击杀处理
            if (hpZeroSet.Count > 0) {
                // Per-kill MP is the flat amount when positive, plus, when positive, that
                // percentage of the sender's MaxMP. Non-positive settings add nothing.
                int mp = 0;
                if (this.mpInc > 0) {
                    mp = this.mpInc;
                }
                if (this.mpIncPct > 0) {
                    mp += (int)(target.MaxMP * BattleUtil.PCT2Float(this.mpIncPct));
                }
                
                if (mp > 0) {
                    // The per-kill MP is multiplied by the kill count. For example, flat 10, no
                    // percentage and two dead targets add 20 MP.
                    target.AddMP(mp * hpZeroSet.Count, this);
                }
            }
        }
    }
}
