/*
 * Shows damage that comes from a buff. Execute queues an HP bar drop on the buff's action step.
 * When harm is positive, it also queues an INJURED bubble, and it removes the battler on the next
 * step once HP reaches zero.
 */
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者受伤（BUFF标记）
    /// </summary>
    public class BuffHurtMotion : BattleMotion
    {
        private BuffMark buffMark;

        private BattlerMark targetMark;

        private int harm;

        private int currHP;

        private int maxHP;

        private int oldHP;

        public BuffHurtMotion()
        {
        }

        public static BuffHurtMotion Create(BuffMark buffMark, int harm, BattlerMark targetMark, int currHP, int maxHP, int oldHP)
        {
            BuffHurtMotion motion = new BuffHurtMotion();

            motion.buffMark = buffMark;
            motion.harm = harm;
            motion.targetMark = targetMark;
            motion.currHP = currHP;
            motion.maxHP = maxHP;
            motion.oldHP = oldHP;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BUFF_HURT;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            BuffModel model = buffMark.Model;

            // The amount is oldHP minus currHP without Math.Abs. For example, oldHP 100 and currHP
            // 70 give 30.
            branch.AddCmd(model.StageActionLifecycle, AlterValueCmd.Create(model.StageActionDelay, 0, targetMark, oldHP - currHP, currHP, maxHP, AlterValueType.HP_DOWN));
            // Zero harm gets neither a bubble nor a vanish, even if currHP is 0.
            if (harm > 0)
            {
                branch.AddCmd(model.StageActionLifecycle, BubbleCmd.Create(model.StageActionDelay, 0, targetMark, BubbleType.INJURED, harm.ToString()));
                if (currHP == 0)
                {
                    // The vanish goes on the step after the buff's action lifecycle with delay 0,
                    // so it follows the bubble's step.
                    branch.AddCmd(StageBattlerLifecycles.GetNext(model.StageActionLifecycle), VanishCmd.Create(0, targetMark));
                }
            }
        }
    }
}
