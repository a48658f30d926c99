/*
 * Closes a battle wheel. Execute queues an end-of-wheel command at ACTION_END, followed by a
 * timeout when the WHEEL_INTERVAL config value is positive. The config is read again on every
 * Execute, so zero or a negative value simply means no pause.
 */
namespace bralania.god.battle
{
    using UnityEngine;
    using bralania.core;
    using bralania.god.battlestage;

    public class WheelEndMotion : BattleMotion
    {
        private WheelEndMotion()
        {
        }

        public static WheelEndMotion Create()
        {
            var motion = new WheelEndMotion();
            return motion;
        }

        public BattleMotionType Type
        {
            get { return BattleMotionType.WHEEL_END; }
        }

        public int Index
        {
            get;
            set;
        }

        public void Execute(Branch branch)
        {
            branch.AddCmd(
                StageLifecycle.ACTION_END,
                EndWheelCmd.Create()
            );
            var interval = God.GetPValue().GetInt("WHEEL_INTERVAL");
            if (interval > 0)
            {
                branch.AddCmd(
                    StageLifecycle.ACTION_END,
                    TimeoutCmd.Create(0, interval)
                );
            }
        }
    }
}
