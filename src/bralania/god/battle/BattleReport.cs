/*
 * Collects the motions of one battle in order, together with the battlefield data they belong to.
 * Motions are appended by PushMotion and read back by position or from the top of the list.
 */
using dto;
using System.Collections.Generic;

namespace bralania.god.battle
{
    /// <summary>
    /// 这里只记录需要表现的。
    /// </summary>
    public class BattleReport
    {
        private BattlefieldDTO battlefieldDTO;
        /// <summary>
        /// Motions in push order. Nothing in this class removes them.
        /// </summary>
        private List<BattleMotion> motionStack = new List<BattleMotion>();

        public BattleReport(BattlefieldDTO battlefieldDTO)
        {
            this.battlefieldDTO = battlefieldDTO;
        }

        public BattlefieldDTO BattlefieldDTO
        {
            get
            {
                return battlefieldDTO;
            }
        }

        public void PushMotion(BattleMotion motion)
        {
            // Index is taken before Add, so it equals the motion's position in the list. For
            // example, the third motion pushed gets Index 2.
            motion.Index = motionStack.Count;

            motionStack.Add(motion);
        }

        public BattleMotion GetTopMotion()
        {
            return GetMotion(-1);
        }

        public T GetTopMotion<T>() where T : BattleMotion
        {
            // The cast throws InvalidCastException if the top motion is not a T. On an empty
            // report it returns null.
            return (T)GetMotion(-1);
        }

        public BattleMotion GetMotion(int index)
        {
            // An empty report gives null for any index. Otherwise -1 means the last motion.
            if (motionStack.Count > 0)
            {
                if (index == -1)
                {
                    index = motionStack.Count - 1;
                }

                // Indexes other than -1 are not checked here. A negative value or one past the end
                // makes the List indexer throw ArgumentOutOfRangeException.
                return motionStack[index];
            }

            return null;
        }
    }
}
