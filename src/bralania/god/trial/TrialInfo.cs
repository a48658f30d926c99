/*
 * Holds the player's runtime state for one trial: open flag, category, remaining attempts,
 * difficulty and a cooldown countdown. The countdown starts when SetSpaceTime gets a positive
 * value. It then subtracts elapsed server time about once a second until it reaches zero. Energy
 * checks, cost and reward previews are not stored here. They are looked up on each call from the
 * trial's model and from the monster team chosen for its difficulty.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.module.fighter;

namespace bralania.god.trial
{
    public class TrialInfo
    {

        private uint coroutineID;
        private long spaceTime;//离下次挑战的剩余时间
        /// <summary>
        /// Server time of the last countdown step. It is used to subtract only the time that has
        /// passed since then.
        /// </summary>
        private long lastTime;

        public int ItemID { get; set; }

        // 设置冷却时间
        public void SetSpaceTime(long time)
        {
            // The start time is recorded first so that the first countdown step measures from this
            // call. A value of zero or less starts no countdown.
            this.lastTime = GodClock.GetServerTime();
            this.spaceTime = time;
            if (spaceTime > 0)
            {
                StopCoroutine();
                God.RunFiber(CountDown(), 0);
            }
        }
        public long GetSpaceTime()
        {
            return this.spaceTime;
        }
        public string GetCountDownDes()
        {
            return "距离下次挑战时间：" + CommonUtil.GetTimeTextByFormat_2(this.spaceTime);
        }

        /// <summary>
        /// Subtracts real elapsed server time rather than a fixed step, so a late frame still
        /// counts correctly. For example, spaceTime 5000 and 1000 elapsed leaves 4000. When the
        /// value goes to zero or below, it is clamped to exactly 0.
        /// </summary>
        private IEnumerator CountDown()
        {
            while (this.spaceTime > 0)
            {
                long nowTime = GodClock.GetServerTime();
                this.spaceTime -= nowTime - lastTime;
                this.lastTime = nowTime;
                yield return new WaitForSeconds(1f);
            }
            this.spaceTime = 0;
        }

        private void StopCoroutine()
        {
            if (coroutineID > 0)
            {
                God.StopFiber(coroutineID);
                coroutineID = 0;
            }
        }

        //开启
        public bool Open { get; set; }
        //分类
        public TrialClassify Classify { get; set; }

        //剩余挑战次数
        public int RemainTimes { get; set; }

        public TrialLevel TrialLevelType { get; set; }

        /// <summary>
        /// Compares the player's current energy with the expected value of the model's first cost.
        /// Equal counts as enough.
        /// </summary>
        public bool IsSatifyChallenge()
        {
            //判断体力是否足够
            return GetEnergy() >= GetTrialModel().GetFirstCost().GetExpectValue();
        }

        private int GetEnergy()
        {
            return this.GetResourceOwner().GetResourceByType(ResourcesType.ENERGY).Number;
        }
        private ResourceOwner GetResourceOwner()
        {
            return DomainUtil.ResourceOwner;
        }

        /// <summary>
        /// The model is looked up by ItemID on every call, not cached.
        /// </summary>
        public TrialModel GetTrialModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<TrialModel>(this.ItemID);
        }

        public List<Award> GetPreviewAwardList()
        {
            // The difficulty enum's name is the key used to choose a monster team alias on the
            // model. That team's preview awards are returned.
            return GetMonsterTeamModel(GetTrialModel().GetMonsterTeamAlias(Enums.GetName(TrialLevelType))).GetPreviewAwardList();
        }
        public List<int> GetPreviewAwardLimitLevelList()
        {
            return GetMonsterTeamModel(GetTrialModel().GetMonsterTeamAlias(Enums.GetName(TrialLevelType))).PreviewAwardLimitLevelList;
        }

        private MonsterTeamModel GetMonsterTeamModel(string alias)
        {
            return DomainUtil.ItemModelOwner.GetModel<MonsterTeamModel>(alias);
        }
    }
}
