/*
 * Runs a colosseum battle as a coroutine. It creates the battlefield, waits for the creation
 * event, then fights battles one after another, each round by round. Afterwards it sends a settle
 * request through a nested fiber, resumes the stage, restores the time scale, plays win or loss
 * music and, after a configured delay, opens the result view with the settle result.
 */
using System.Collections;
using UnityEngine;
using bralania.god;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.server;

namespace bralania.god.battle {
    public class ColosseoBattleFlow : BattleFlow {

        public ColosseoBattleFlow(Battlefield battlefield, BattleStage stage) : base(battlefield, stage) {
        }

        protected override IEnumerator Run () {
            // 战场的初始化
            Battlefield.Create();

            // 通知创建战场
            var bse = God.Events.BattleStage;
            yield return Catcher.ForEvent<object, StageBattlefield>(bse.onBattleCreated);

            // 设置战斗速度
            God.TimeScale = God.BattleSetting.Speed.Speed;
            // 暂停战斗
            Stage.Pause();
            
            // NextBattle decides whether another battle follows, and each one is started before
            // its rounds are fought.
            while (Battlefield.NextBattle()) {
                Battlefield.Start();
                while (true) {
                    // 进行一轮战斗
                    CResult<WheelReport> fightResult = Battlefield.Fight();
                    yield return fightResult;

                    // An error result is the only way out of the round loop, which hands control
                    // back to NextBattle.
                    if (fightResult.IsError) {
                        break;
                    }
                }
            }

            // 结束战场
            Battlefield.Finish();

            // 请求结算, 上报战斗数据
            var fiber = Fiber.ForEnumerator(RequestSettle());
            yield return fiber;
            BattleResult result;
            // This takes the value that RequestSettle yielded through FiberReturn.
            fiber.TakeReturn(out result, null);

            // 恢复战斗
            Stage.Resume();

            // 通知战场结束
            yield return Catcher.ForEvent<object, StageBattlefield>(bse.onBattleFinished);

            // 关闭战斗UI
            Stage.Battlefield.Root.CloseWidgetUIView();

            // 还原速度
            God.ResetTimeScale();

            // 播放胜负音乐
            if (BattleMarks.IsWin(Battlefield.Grade())) {
                God.AudioManager.PlayMusic("BattleWinBGM", true, false);
            } else {
                God.AudioManager.PlayMusic("BattleFailBGM", true, false);
            }

            // The delay is read as a float, with 1 passed as the default.
            float showResultDelay = God.GetPValue().GetFloat("SHOW_RESULT_DELAY", 1f);
            yield return new WaitForSeconds(showResultDelay);
            // 显示结算界面
            God.GetElement<BattleStage>().Battlefield.Root.OpenResultView(result);
        }

        private IEnumerator RequestSettle () {
            var finishDTO = BattleUtil.CreateBattleFinishDTO(Battlefield);
            var catcher = Catcher.ForService();
            // Auto-dispose is off so the response can still be read after the wait, and the
            // catcher is disposed by hand once it is read.
            catcher.AutoDispose = false;
            God.GetService<BattleService>().Settle(finishDTO, catcher.Callback);
            yield return catcher;

            var response = catcher.Response;
            catcher.Dispose();

            var dto = response.GetDTO<dto.BattleResultDTO>();
            var result = BattleResult.Create(dto);
            // The result is wrapped in FiberReturn so that the outer fiber can take it with
            // TakeReturn.
            yield return FiberReturn.Create(result);
        }

    }
}
