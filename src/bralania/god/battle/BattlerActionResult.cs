/*
 * Records which battler acted and which skill it used. GodBattlefield creates one per action, sets
 * Battler, and passes it into UseSkill.
 */
namespace bralania.god.battle {
    using bralania.god.basal;

    /// <summary>
    /// 战者行动结果
    /// </summary>
    public class BattlerActionResult {
        private Battler battler;
        private BattleSkill usedSkill;

        public BattlerActionResult() {}

        public Battler Battler {
            get { return battler; }
            set { battler = value; }
        }

        public BattleSkill UsedSkill {
            get { return usedSkill; }
            set { usedSkill = value; }
        }
    }
}
