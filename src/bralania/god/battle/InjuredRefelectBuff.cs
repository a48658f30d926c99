/*
 * Buff that, before its holder takes skill damage of a matching type, deals a share of that damage
 * back to the skill's releaser. The holder's own pending damage is left unchanged.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.basal;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 受伤反弹 状态
    /// 必须是技能伤害
    /// </summary>
    class InjuredRefelectBuff : GodBattleBuff {

        DamageType damageType;
        int injuredRefelectPct;
        
        protected override void SubInit() {
            this.damageType = this.GetStatusValue(BuffStatusType.DAM_TYPE).To<DamageType>();
            this.injuredRefelectPct = (int)this.GetStatusValue(BuffStatusType.INJURED_REFELECT_PCT);
            this.AddHandler(BattlerEventType.WILL_HURT_BY_SKILL, this.HandleWillHurt);
        }
        
        void HandleWillHurt(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            WillHurtBySkillArgs args = e.GetArgs<WillHurtBySkillArgs>();
            // 伤害类型先判断
            if (this.damageType != DamageType._NULL
                && !this.damageType.HasType(args.Skill.DamageType)) {
                return;
            }

            // Releasers of type TOTEM are skipped, so totems take no reflected damage.
            Battler firer = args.Firer.Releaser;
            
            // 符合条件
            if (firer.FighterType == FighterType.TOTEM) return;
            
            // 反伤逻辑
            int harm = args.Harm;
            // The reflected amount is the pending harm as read here, scaled by the percentage and
            // truncated. It is applied through Injured with this buff as the source.
            if (this.injuredRefelectPct > 0) {
                harm = (int)(harm * BattleUtil.PCT2Float(this.injuredRefelectPct));
                firer.Injured(harm, this);
            }
        }
    }
}
