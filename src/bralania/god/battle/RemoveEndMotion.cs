/*
 * Finishes removing a battler. Execute looks the battler up on the branch's battlefield, and only
 * totem fighters get a vanish command at ROUND_END.
 */
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者移除结束
    /// </summary>
    public class RemoveEndMotion : BattleMotion
    {
        private BattlerMark battlerMark;

        private RemoveEndMotion()
        {
        }

        public static RemoveEndMotion Create(BattlerMark battler)
        {
            RemoveEndMotion motion = new RemoveEndMotion();

            motion.battlerMark = battler;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.REMOVE_END;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            StageBattlefield battlefield = branch.Battlefield;
            StageBattler battler = battlefield.GetBattler(battlerMark);
            // Fighter types other than TOTEM queue nothing here.
            if (battler.FighterType == FighterType.TOTEM)
            {
                branch.AddCmd(StageLifecycle.ROUND_END, VanishCmd.Create(0, battlerMark));
            }
        }
    }
}
