/*
 * Marks the end of a passage. It carries no data, reports PASSAGE_END, and queues nothing.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 通关结束
    /// </summary>
    public class PassageEndMotion : BattleMotion
    {
        private PassageEndMotion()
        {
        }

        public static PassageEndMotion Create()
        {
            PassageEndMotion motion = new PassageEndMotion();
            
            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.PASSAGE_END;
            }
        }

        public int Index { get; set; }

        /// <summary>
        /// Queues no commands, so the motion leaves nothing on the stage.
        /// </summary>
        public void Execute(Branch branch)
        {
        }
    }
}
