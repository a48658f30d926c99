/*
 * Marks the start of a battler's action. Create records the acting battler's mark, and the Battler
 * getter hands that mark back. Type reports ACTION_START, and Execute queues nothing on the
 * branch.
 */
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle
{
    public class ActionStartMotion : BattleMotion
    {
        private BattlerMark battler;

        private ActionStartMotion()
        {
        }

        public static ActionStartMotion Create(BattlerMark battler)
        {
            ActionStartMotion motion = new ActionStartMotion();

            motion.battler = battler;
            
            return motion;
        }

        /// <summary>
        /// Returns the same mark that was passed to Create.
        /// </summary>
        public BattlerMark Battler
        {
            get
            {
                return battler;
            }
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.ACTION_START;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
        }
    }
}
