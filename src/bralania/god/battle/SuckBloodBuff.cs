/*
 * Lifesteal buff. On each skill hit it heals the event's sender for a share of the bout's current
 * harm, gated by the SUCC_PRO roll.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;

    /// <summary>
    /// 吸血
    /// </summary>
    class SuckBloodBuff : GodBattleBuff {
     
        float suckBloodPct;
        int succPro;

        protected override void SubInit() {
            // Converted to a float once at init, so each hit needs only a multiply.
            this.suckBloodPct = BattleUtil.PCT2Float((int)this.GetStatusValue(BuffStatusType.SUCK_BLOOD_PCT));
            this.succPro = (int)this.GetStatusValue(BuffStatusType.SUCC_PRO);
            this.AddHandler(BattlerEventType.SKILL_HIT, this.HandleSkillHit);
        }
        
        void HandleSkillHit(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            Battler creator = e.Sender;
            
            SkillHitArgs args = e.GetArgs<SkillHitArgs>();
            int curedNum = (int)(args.Bout.CurrHarm * this.suckBloodPct);
            // The roll happens only when the truncated heal is positive. A harm small enough to
            // round down to 0 heals nothing and skips the roll.
            if (curedNum > 0 && BattleUtil.ProJudge(this.succPro)) {
                creator.Cured(curedNum, this);
            }
        }
    }
}
