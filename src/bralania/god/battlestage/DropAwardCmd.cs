/*
 * Turns the drop awards attached to one battler into stage effects once the TimeoutCmd delay has
 * run. Coin resources go straight to the battlefield, while goods are collected and spawned as
 * award boxes at that battler's avatar point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.battle;

namespace bralania.god.battlestage
{
    public class DropAwardCmd : TimeoutCmd
    {
        private BattlerMark battlerMark;
        private IList<DropAward> dropAwardList;

        protected DropAwardCmd(int delay, int timeout, BattlerMark battlerMark, IList<DropAward> dropAwardList) : base(delay, timeout)
        {
            this.battlerMark = battlerMark;
            this.dropAwardList = dropAwardList;
        }

        public static DropAwardCmd Create(int delay, int timeout, BattlerMark battlerMark, IList<DropAward> dropAwardList)
        {
            return new DropAwardCmd(delay, timeout, battlerMark, dropAwardList);
        }

        protected override IEnumerator DelayExecute(StageBattlefield battlefield)
        {
            StageBattler battler = battlefield.GetBattler(battlerMark);
            List<Award> awardList = new List<Award>();
            foreach (DropAward dropAward in dropAwardList)
            {
                foreach (Award award in dropAward.AwardList)
                {
                    // Goods become boxes and only COIN resources reach AddDropAward; other award
                    // kinds are not used by this command.
                    if (award.IsGoods)
                    {
                        awardList.Add(award);
                    }
                    else if (award.IsResource && award.ResourceType == ResourcesType.COIN)
                    {
                        battlefield.AddDropAward(award);
                    }
                }
            }
            // Boxes are made only when at least one goods award exists, so an all-coin drop spawns
            // no boxes here.
            if (awardList.Count > 0)
            {
                Vector3 origin = Vector3.zero;
                battlefield.PointArea.GetAvatarPoint (battlerMark.Camp, battlerMark.StagePosition, ref origin);
                // The avatar point supplies x and y, and z is replaced so the boxes draw above
                // every avatar.
                origin.z = StageLayers.GetZ (StageLayer.IN_FRONT_OF_ALL_AVATAR);
                battlefield.Root.GenerateDropAwardBoxes(origin, awardList);
            }
            yield return null;
        }
    }
}
