/*
 * Shield buff that absorbs incoming skill damage of a matching type. A per-hit amount and a
 * depleting total are subtracted from the pending harm, and the buff triggers OnFinish when both
 * are zero.
 */
namespace bralania.god.battle {
    using System.Linq;
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 护盾状态
    /// </summary>
    class ShieldBuff : GodBattleBuff {

        DamageType damageType;
        int immInjured;
        int immInjuredTol;

        /// <summary>
        /// Working also requires some shield amount to remain.
        /// </summary>
        public override bool Working {
            get { return base.Working && this.InnerWorking; }
        }

        protected override void SubInit() {
            this.damageType = this.GetStatusValue(BuffStatusType.DAM_TYPE).To<DamageType>();
            this.immInjured = (int)this.GetStatusValue(BuffStatusType.IMM_INJURED);
            this.immInjuredTol = (int)this.GetStatusValue(BuffStatusType.IMM_INJURED_TOT);
            this.AddHandler(BattlerEventType.WILL_HURT_BY_SKILL, this.HandleWillHurt);
        }
        
        void HandleWillHurt(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;
            WillHurtBySkillArgs args = e.GetArgs<WillHurtBySkillArgs>();
            // 伤害类型先判断
            if (this.damageType != DamageType._NULL && !this.damageType.HasType(args.Skill.DamageType)) return;
            // 护盾核心逻辑
            int origHarm = args.Harm;
            int immHarm = 0;
            if (this.immInjured > 0) {
                int min = Mathf.Min(this.immInjured, origHarm);
                immHarm = min;
            }
            
            // 免伤总量
            if (this.immInjuredTol > 0) {
                // The total pool only covers what the per-hit amount left. For example, with
                // per-hit 30, pool 50 and harm 100: 30 is absorbed, then min(50, 70) = 50 more,
                // the pool drops to 0, 80 is absorbed in all and 20 passes through.
                int min2 = Mathf.Min(this.immInjuredTol, origHarm - immHarm);
                this.immInjuredTol -= min2;
                immHarm += min2;
            }
            
            origHarm -= immHarm;

            args.ChangeHarm(origHarm, immHarm, InjuredType.SHIELD);

            // Checked after every handled hit. OnFinish fires whenever both amounts are zero at
            // this point.
            if (!this.InnerWorking) this.OnFinish.Trigger(this, null);
        }

        bool InnerWorking {
            get { return this.immInjured != 0 || this.immInjuredTol != 0; }
        }
    }
}
