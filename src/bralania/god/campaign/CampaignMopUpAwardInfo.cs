using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.campaign
{
    /// <summary>
    /// The result of the last mop-up: one award list per run and the extra awards.
    /// </summary>
    public class CampaignMopUpAwardInfo
    {
        private List<CampaignMopUpAward> campaignMopUpAwardList = new List<CampaignMopUpAward>();

        public List<CampaignMopUpAward> CampaignMopUpAwardList
        {
            get { return this.campaignMopUpAwardList; }
        }

        public AwardList ExtendAwardList { get; set; }
    }
}
