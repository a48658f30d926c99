/*
 * Stages the arrival of the next wave. It starts at ROUND_START and moves the lifecycle on with
 * GetNext before each later group of commands, so the groups land on successive steps. The next
 * wave is queued first, then the new formations, an optional tip, the move to standing points, an
 * automatic advance when exactly one camp is listed, hiding the boss tip, battle readiness and, on
 * wave 1, the start tip.
 */
using bralania.god.battlestage;
using System;
using System.Collections.Generic;

namespace bralania.god.battle
{
    /// <summary>
    /// 下一波（只有PVE有）
    /// </summary>
    public class BattleNextMotion : BattleMotion
    {
        private IList<Camp> nextFormationList;

        /// <summary>
        /// When set, the boss tip is shown and later hidden, and it takes priority over the
        /// next-wave tip.
        /// </summary>
        private bool isNeedShowBossTip;

        /// <summary>
        /// Wave number. Wave 1 gets the start tip, and waves above 1 get the next-wave tip when no
        /// boss tip is shown.
        /// </summary>
        private int waveIndex;

        private BattleNextMotion()
        {
        }

        private IList<Camp> NextFormationList
        {
            get
            {
                return nextFormationList;
            }
        }

        public static BattleNextMotion Create(IList<Camp> nextFormationList, bool isNeedShowBossTip, int waveIndex)
        {
            BattleNextMotion motion = new BattleNextMotion();

            motion.nextFormationList = nextFormationList;
            motion.isNeedShowBossTip = isNeedShowBossTip;
            motion.waveIndex = waveIndex;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BATTLE_NEXT;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            StageLifecycle lifecycle = StageLifecycle.ROUND_START;

            //--下一波--
            branch.AddCmd(lifecycle, NextWaveCmd.Create());
            // Every later command goes at or after this step. The NextWaveCmd alone holds
            // ROUND_START.
            lifecycle = StageBattlerLifecycles.GetNext(lifecycle);

            //--防守方MODEL就绪--
            foreach (Camp camp in nextFormationList)
            {
                // One NextFormationCmd per listed camp, all on the same step. An empty list adds
                // none here.
                branch.AddCmd(lifecycle, NextFormationCmd.Create(camp));
            }

            //--BOSS来袭HUD展示--
            if (isNeedShowBossTip)
            {
                // Only one of the two tips is shown, and each is shown on its own step. Wave 1
                // without a boss gets neither tip here.
                lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
                branch.AddCmd(lifecycle, ShowBattleBossTipCmd.Create(true));
            }
            else if (waveIndex > 1)
            {
                lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
                branch.AddCmd(lifecycle, ShowBattleNextTipCmd.Create(true));
            }


            //--进攻方MODEL就绪--
            lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
            branch.AddCmd(lifecycle, WillRunToStandingPointCmd.Create());

            //--自动前进--
            if (nextFormationList.Count == 1)
            {
                // Runs only for exactly one listed camp. Each battler of the camp that
                // GetEnemyCamp returns for that camp runs to its standing point, and all of these
                // commands share one step.
                lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
                Camp camp = Camps.GetEnemyCamp(nextFormationList[0]);
                StageFormation currFormation = branch.Battlefield.GetCurrFormation(camp);
                foreach (StageBattler battler in currFormation.GetBattlerList(null))
                {
                    branch.AddCmd(lifecycle, RunToStandingPointCmd.Create(0, BattlerMark.Create(battler), 1.5f));
                }
                // Moves on one more step after the run commands, so the steps that follow start
                // two steps past the run step. For example, on wave 1 with no boss and one camp:
                // NextWave is at step 0, formations at 1, WillRun at 2, Run at 3, Ready at 5 and
                // StartTip at 6.
                lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
            }


            //--BOSS来袭HUD隐藏--
            if (isNeedShowBossTip)
            {
                lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
                branch.AddCmd(lifecycle, ShowBattleBossTipCmd.Create(false));
            }


            //--战斗准备--
            lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
            // The readiness command always gets its own step, after any boss tip hide.
            branch.AddCmd(lifecycle, ReadyToStartBattleCmd.Create());
            
            //--战斗开始HUD提示--
            if (waveIndex == 1)
            {
                // The start tip is queued only on wave 1, and it comes one step after readiness.
                lifecycle = StageBattlerLifecycles.GetNext(lifecycle);
                branch.AddCmd(lifecycle, ShowBattleStartTipCmd.Create());
            }
        }
    }
}
