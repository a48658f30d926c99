/*
 * Buff that, after a skill ends, heals the event's sender for each distinct battler the skill's
 * bouts left at zero or less HP. Unlike the MP variant, there is no success roll.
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
    /// 击杀[x]全部[y]加血 状态
    /// </summary>
    class KillingCuredBuff : GodBattleBuff {
        
        int hpInc;
        int hpIncPct;

        protected override void SubInit() {
            this.hpInc = (int)this.GetStatusValue(BuffStatusType.HP_INC);
            this.hpIncPct = (int)this.GetStatusValue(BuffStatusType.HP_INC_PCT);            
            this.AddHandler(BattlerEventType.USE_SKILL_END, this.HandleUseSkillEnd);
        }
        
        void HandleUseSkillEnd(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            
            UseSkillEndArgs args = e.GetArgs<UseSkillEndArgs>();
            Battler target = e.Sender;

            // 处理击死
            HashSet<int> hpZeroSet = new HashSet<int>();
            // Kills are collected by ItemID in a set, so repeated bouts on one battler count once.
            foreach (FireBout bout in args.Firer) {
                if (bout.Target.HP <= 0) {
                    hpZeroSet.Add(bout.Target.ItemID);
                }
            }
            
            // 击杀处理
            if (hpZeroSet.Count > 0) {
                // Per-kill healing is the flat amount when positive, plus, when positive, that
                // percentage of the sender's MaxHP, truncated.
                int hp = 0;
                if (this.hpInc > 0) {
                    hp = this.hpInc;
                }
                if (this.hpIncPct > 0) {
                    hp += (int)(target.MaxHP * BattleUtil.PCT2Float(this.hpIncPct));
                }
                
                if (hp > 0) {
                    // For example, flat 50 and three kills heal 150. Nothing is applied when the
                    // per-kill amount is 0.
                    target.Cured(hp * hpZeroSet.Count, this);
                }
            }
        }
    }
}
