using bralania.god.basal;

namespace bralania.god.campaign
{
    /// <summary>
    /// The awards of one mop-up run.
    /// </summary>
    public class CampaignMopUpAward
    {
        public AwardList AwardList { get; set; }
    }
}
