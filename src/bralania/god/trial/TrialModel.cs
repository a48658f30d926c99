/*
 * Config model for one trial. It describes the trial, its type and attempt counts, its challenge
 * cost and its monster teams. The first cost and the difficulty-to-team map are built lazily on
 * first request and then cached. TrialInfo calls it to check energy, show the cost, pick the
 * formation by type and find preview awards by difficulty.
 */
using System.Collections.Generic;

using bralania.god.basal;
using bralania.god.module.fighter;

namespace bralania.god.trial
{
    public class TrialModel : ItemModel
    {
        private DemandResult costDemandResult;
        private Dictionary<string, string> monsterTeamList;
        public int ItemID { get; set; }
        public string Alias { get; set; }

        public GodItemType ItemType { get { return GodItemType.TRIAL; } }
        public string Name { get; set; }
        public string OpenDesc { get; set; }//开启描述
        public string Desc { get; set; }//简介
        public string Type { get; set; }
        public string RemainTimesType { get; set; }

        /// <summary>
        /// Reads the live count of the resource named by RemainTimesType, not a stored value.
        /// </summary>
        public int GetRemainTimes()
        {
            return DomainUtil.ResourceOwner.GetResourceByType(Enums.ToEnum<ResourcesType>(RemainTimesType)).Number;
        }
        public int TotalTimes { get; set; }


        public List<string> ChallangeCostAliasList { get; set; }
        public List<int> ChallangeCostNumList { get; set; }

        /// <summary>
        /// Built from the first alias and number, for example alias[0] with num[0], then cached. If
        /// the alias list is empty, nothing is cached and null is returned on every call.
        /// </summary>
        public DemandResult GetFirstCost()
        {
            if (this.costDemandResult == null && ChallangeCostAliasList.Count > 0)
            {
                this.costDemandResult = new DemandResult(this.ChallangeCostAliasList[0], ChallangeCostNumList[0]);
            }
            return this.costDemandResult;
        }
        public TrialType GetTrialType()
        {
            return Enums.ToEnum<TrialType>(Type);
        }

        public List<string> MosterAliasList { get; set; }
        public List<string> MonsterLevelList { get; set; }

        /// <summary>
        /// The map from difficulty name to monster team alias is built once on first use, pairing
        /// the two lists by index.
        /// </summary>
        public string GetMonsterTeamAlias(string trialLevel)
        {
            if (monsterTeamList == null)
            {
                this.monsterTeamList = new Dictionary<string, string>();
                for (int i = 0; i < MonsterLevelList.Count; i++)
                {
                    if (!MosterAliasList.Contains(MonsterLevelList[i]))
                    {
                        monsterTeamList.Add(MonsterLevelList[i], MosterAliasList[i]);
                    }
                }
            }
            // A difficulty name with no entry in the map throws KeyNotFoundException.
            return monsterTeamList[trialLevel];
        }
    }
}
