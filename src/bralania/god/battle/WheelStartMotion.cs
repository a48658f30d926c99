/*
 * Marks the start of a battle wheel in the motion sequence; Execute adds no commands, so the
 * motion only carries its type and index.
 */
namespace bralania.god.battle
{
    using UnityEngine;
    using bralania.core;
    using bralania.god.skill;
    using bralania.god.basal;
    using bralania.god.battlestage;

    public class WheelStartMotion : BattleMotion
    {
        private WheelStartMotion()
        {
        }

        public static WheelStartMotion Create()
        {
            var motion = new WheelStartMotion();
            return motion;
        }

        public BattleMotionType Type
        {
            get { return BattleMotionType.WHEEL_START; }
        }

        public int Index
        {
            get;
            set;
        }

        public void Execute(Branch branch)
        {
        }
    }
}
