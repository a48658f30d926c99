/*
 * Shows loot dropped because of a buff. Create stores the award list, the target battler and the
 * buff. Execute queues one drop command for the target on the buff's action lifecycle with its
 * action delay.
 */
using System;
using System.Collections.Generic;
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle
{
    public class DropAwardByBuffMotion : BattleMotion
    {
        private IList<DropAward> dropAwardList;

        private BattlerMark targetMark;

        private BuffMark buffMark;

        private DropAwardByBuffMotion()
        {
        }
        
        public static DropAwardByBuffMotion Create(IList<DropAward> dropAwardList, BattlerMark targetMark, BuffMark buffMark)
        {
            DropAwardByBuffMotion motion = new DropAwardByBuffMotion();
            
            motion.dropAwardList = dropAwardList;
            motion.targetMark = targetMark;
            motion.buffMark = buffMark;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.DROP_AWARD_BY_BUFF;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            BuffModel model = buffMark.Model;
            
            // The whole award list goes into a single DropAwardCmd, timed like the buff's other
            // action commands such as its damage or heal bubbles.
            branch.AddCmd(model.StageActionLifecycle, DropAwardCmd.Create(model.StageActionDelay, 0, targetMark, dropAwardList));
        }
    }
}
