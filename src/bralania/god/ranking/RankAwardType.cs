/*
 * Rank award kinds are numbered 1 to 8. The first is daily, and the rest carry a LIMIT_TIME prefix
 * and are split by what is ranked.
 */
namespace bralania.god.ranking
{
    public enum RankAwardType : int
    {
        DAILY_COLOSSEO                              = 1,
        LIMIT_TIME_COLOSSEO                         = 2,
        LIMIT_TIME_NORMAL_CAMPAIGN_STAR             = 3,
        LIMIT_TIME_PLAYER_LEVEL                     = 4,
        LIMIT_TIME_LORD_POWER                       = 5,
        LIMIT_TIME_TOTAL_POWER                      = 6,
        LIMIT_TIME_ELITE_CAMPAIGN_STAR              = 7,
        LIMIT_TIME_GENERAL_TOTAL_STAR               = 8,
    }
}
