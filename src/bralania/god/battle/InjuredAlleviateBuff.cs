/*
 * Buff that cuts incoming skill damage by IMM_INJURED_PCT by rewriting the pending harm in the
 * WILL_HURT_BY_SKILL args. It can be limited to certain damage types and to an HP comparison
 * between holder and attacker.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 受伤减免 状态
    /// </summary>
    class InjuredAlleviateBuff : GodBattleBuff {
        
        DamageType damageType;
        int hpCompValue;
        int immInjuredPct;
        
        protected override void SubInit() {
            this.hpCompValue = (int)this.GetStatusValue(BuffStatusType.HP_COMP);
            this.damageType = this.GetStatusValue(BuffStatusType.DAM_TYPE).To<DamageType>();
            this.immInjuredPct = (int)this.GetStatusValue(BuffStatusType.IMM_INJURED_PCT);
            this.AddHandler(BattlerEventType.WILL_HURT_BY_SKILL, this.HandleWillHurt);
        }
        
        void HandleWillHurt(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            WillHurtBySkillArgs args = e.GetArgs<WillHurtBySkillArgs>();
            // 伤害类型先判断
            if (this.damageType != DamageType._NULL && !this.damageType.HasType(args.Skill.DamageType)) return;

            Battler target = e.Sender;
            Battler firer = args.Firer.Releaser;
            bool valid = true;
            // The sign of HP_COMP picks the condition. Negative requires the holder's HP not above
            // the attacker's, positive requires it not below, and zero accepts any HP. Equal HP
            // passes either way.
            if (this.hpCompValue < 0 && target.HP > firer.HP) {
                valid = false;
            } else if (this.hpCompValue > 0 && target.HP < firer.HP) {
                valid = false;
            }
            
            // 符合条件
            if (valid) {
                // 免伤逻辑
                int harm = args.Harm;
                if (this.immInjuredPct > 0) {
                    // Harm is scaled by one minus the percentage and truncated. The second
                    // ChangeHarm value is 0 here.
                    harm = (int)(harm * (1 - BattleUtil.PCT2Float(this.immInjuredPct)));
                    args.ChangeHarm(harm, 0, InjuredType.ALLEVIATE);
                }
            }
        }
    }
}
