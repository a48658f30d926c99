/*
 * Buff that, before its holder takes skill damage, may cancel the hit with the SUCC_PRO chance.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 免疫伤害状态
    /// </summary>
    class ImmDamBuff : GodBattleBuff {

        int pro;

        protected override void SubInit() {
            this.pro = (int)this.GetStatusValue(BuffStatusType.SUCC_PRO);
            this.AddHandler(BattlerEventType.WILL_HURT_BY_SKILL, this.HandleWillHurt);
        }
        
        void HandleWillHurt(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            if (BattleUtil.ProJudge(this.pro)) {
                WillHurtBySkillArgs args = e.GetArgs<WillHurtBySkillArgs>();
                // Passes 0 for both harm values and tags the hit IMM, where the other damage buffs
                // here use ALLEVIATE or SHIELD.
                args.ChangeHarm(0, 0, InjuredType.IMM);
            }
        }
    }
}
