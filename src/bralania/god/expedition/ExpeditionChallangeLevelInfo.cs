/*
 * Time-limited challenge level: adds a millisecond countdown to the level info, run as a fiber
 * through God.RunFiber. SetRemainTime starts or restarts the countdown. When it reaches zero the
 * level becomes PASS and OnChangedExpeditionInfo is raised, so listening panels rebuild. Award
 * data comes from the static ExpeditionChallangeLevelsModel found by ItemID.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.domain;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.main;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.expedition
{
    class ExpeditionChallangeLevelInfo : ExpeditionLevelInfo
    {
        private long remainTime;
        private uint coroutineID;
        private float lastTime;
        public ExpeditionChallangeLevelInfo()
        {
            lastTime = Time.realtimeSinceStartup;
        }

        public void SetRemainTime(long time)
        {
            remainTime = time;
            // Only a positive time starts a fiber, and any running one is stopped first so two
            // fibers never subtract at once. A zero or negative time leaves a running fiber to see
            // it on its next check and finish.
            if (remainTime > 0)
            {
                StopCoroutine();
                lastTime = Time.realtimeSinceStartup;
                coroutineID = God.RunFiber(CountDown);
            }
           
        }

        public long GetRemainTime()
        {
            return remainTime;
        }

        public string GetRemainTimeDesc()
        {
            if (remainTime > 0)
            {
                TimeColor = GodColor.RED;
                return "剩余时间：" + CommonUtil.GetTimeTextByFormat_1(remainTime);
            }
            return string.Empty;
        }

        public GodColor TimeColor { get; private set; }

        private System.Collections.IEnumerator CountDown()
        {
            while (remainTime > 0)
            {
                float nowTime = Time.realtimeSinceStartup;
                // Real elapsed time is subtracted instead of a fixed 1000 ms, so pauses and frame
                // jitter do not skew the clock. lastTime is reset when the countdown starts, so the
                // first tick counts only the time since SetRemainTime.
                remainTime -= (long)((nowTime - lastTime) * 1000);
                lastTime = nowTime;
                yield return new WaitForSeconds(1f);
            }
            // The last tick can go below zero, so the value is clamped to 0 before the level is
            // marked passed and listeners are told.
            remainTime = 0;
            State = LevelsState.PASS;
            ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Trigger(this, null);
        }

        private void StopCoroutine()
        {
            // A coroutineID of 0 means no fiber is running.
            if (coroutineID > 0)
            {
                God.StopFiber(coroutineID);
                coroutineID = 0;
            }
        }

        public List<Award> GetChallangeLevelsInfoAwardList()
        {
            return GetChallangeLevelsModel().GetAwardList();
        }

        private ExpeditionChallangeLevelsModel GetChallangeLevelsModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<ExpeditionChallangeLevelsModel>(ItemID);
        }
    }
}
