/*
 * Campaign kinds: NORMAL = 1 and ELITE = 2.
 */
namespace bralania.god.campaign
{
    public enum  CampaignType
    {
        NORMAL = 1,
        ELITE = 2,
    }
}
