/// <summary>
/// Ranking list type. RanklistDTO.rankType is cast to it and RankingTypeUIModel parses it by name.
/// The numbers are the last digits of the RANK model IDs that the callers request
/// (1035000003 union, 1035000004 normal campaign stars, 1035000005 elite campaign stars).
/// </summary>
public enum GodRankType
{
    PLAYER_LEVEL_RANK = 1,
    COLOSSEO_RANK = 2,
    UNION_RANK = 3,
    CAMPAIGN_STAR_NORMAL_RANK = 4,
    CAMPAIGN_STAR_ELITE_RANK = 5,
}
