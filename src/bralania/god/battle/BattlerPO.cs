/*
 * Exposes a battler's combat stats as lowercase read-only properties for the PObject contract.
 * Every getter reads the wrapped battler at call time, so the values follow later changes to the
 * battler instead of being frozen at construction. Only part of the battler's stats is exposed
 * here.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.basal;
    using bralania.god.common;
    using bralania.god.fighter;
    using System;

    /// <summary>
    /// 战斗值
    /// </summary>
    public class BattlerPO : System.IDisposable, PObject {
        private Battler battler;

        public BattlerPO(Battler battler) {
            this.battler = battler;
        }

        public int attack { get { return battler.Attack; } }
        public int attackSpeed { get { return battler.AttackSpeed; } }
        public int avoid { get { return battler.Avoid; } }
        public int beCure { get { return battler.BeCure; } }
        public int block { get { return battler.Block; } }
        public int crit { get { return battler.Crit; } }
        public int critDamage { get { return battler.CritDamage; } }
        public int cure { get { return battler.Cure; } }
        public int damageInc { get { return battler.DamageInc; } }
        public int damageIncPct { get { return battler.DamageIncPct; } }
        public int damageRed { get { return battler.DamageRed; } }
        public int damageRedPct { get { return battler.DamageRedPct; } }
        public int decrit { get { return battler.Decrit; } }
        public int hit { get { return battler.Hit; } }
        public int HP { get { return battler.HP; } }
        public int HPRevert { get { return battler.HPRevert; } }
        public int magDefend { get { return battler.MagDefend; } }
        public int maxHP { get { return battler.MaxHP; } }
        public int maxMP { get { return battler.MaxMP; } }
        public int MP { get { return battler.MP; } }
        public int MPRevert { get { return battler.MPRevert; } }
        public int phyDefend { get { return battler.PhyDefend; } }
        public int strike { get { return battler.Strike; } }

        /// <summary>
        /// Drops the battler reference, so any property read afterwards throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose() {
            battler = null;
        }
    }
}
