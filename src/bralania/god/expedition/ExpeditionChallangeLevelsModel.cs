/*
 * Static configuration of a mystical challenge level; its reward list is built from two parallel
 * lists, aliases and amounts, paired by index.
 */
using bralania.god.basal;
using UnityEngine;
using System.Collections.Generic;
using bralania.god.campaign;

namespace bralania.god.expedition
{
    public class ExpeditionChallangeLevelsModel : ItemModel
    {
        private List<Award> awardList;
        public int ItemID { get; set; }

        public string Alias { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.EXPEDITION_CHALLANGE_LEVELS; }
        }

        public string Name { get; set; }

        public string Desc { get; set; }

        public List<string> GainAwardAliasList { get; set; }
       
        public List<int> GainAwardNumList { get; set; }
       
        public List<Award> GetAwardList()
        {
            // Built once on the first call and cached, so later changes to the source lists are
            // not seen; GainAwardNumList must be at least as long as GainAwardAliasList.
            if (awardList == null)
            {
                awardList = new List<Award>();
                for (int i = 0; i < GainAwardAliasList.Count; i++)
                {
                    Award award = new Award(GainAwardAliasList[i], GainAwardNumList[i]);
                    awardList.Add(award);
                }
            }
            return awardList;
        }
    }
}
