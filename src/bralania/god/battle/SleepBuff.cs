/*
 * Sleep buff that stays working while NO_ACTION is true and stops once its holder is hurt by a
 * skill.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.battle.eventargs;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 沉睡状态
    /// </summary>
    class SleepBuff : GodBattleBuff {

        bool noActionValue;

        public override bool Working {
            get { return base.Working && this.noActionValue; }
        }
        
        /// <summary>
        /// Once the flag is false, CheckValid returns false, so HandleHurt returns early on later
        /// hits.
        /// </summary>
        public override bool CheckValid(SkillFirer firer = null) {
            return base.CheckValid(firer) && this.noActionValue;
        }

        protected override void SubInit() {
            this.noActionValue = (bool)this.GetStatusValue(BuffStatusType.NO_ACTION);
            this.AddHandler(BattlerEventType.HURT_BY_SKILL, this.HandleHurt);
        }
        
        void HandleHurt(EventInfo<BattlerEventArgs, Battler> e) {
            _Firer eventArgs = e.Args as _Firer;
            if (!this.CheckValid(eventArgs.Firer)) return;

            // Nothing in this class sets the flag back to true.
            this.noActionValue = false;
        }
    }
}
