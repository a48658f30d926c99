/*
 * Sets up the opening of a battle on the stage. It takes no data, and its Execute queues two
 * commands: one loads the battlefield and one brings the battlers in.
 */
using bralania.god.battlestage;
using System;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者创建
    /// </summary>
    public class BattleCreateMotion : BattleMotion
    {
        private BattleCreateMotion()
        {
        }

        public static BattleCreateMotion Create()
        {
            BattleCreateMotion motion = new BattleCreateMotion();

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BATTLE_CREATE;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // Both steps are counted from ROUND_START. Loading goes on that step, and battler
            // entry goes on the step GetNext returns after it, so entry stays one step behind
            // loading.
            StageLifecycle lifecycle = StageLifecycle.ROUND_START;

            //加载战斗场景
            branch.AddCmd(lifecycle, LoadBattlefieldCmd.Create());



            //战斗者进场
            branch.AddCmd(StageBattlerLifecycles.GetNext(lifecycle), CreateBattleCmd.Create());
        }
    }
}
