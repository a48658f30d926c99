using bralania.god.basal;

namespace bralania.god.ranking
{
    /// <summary>
    /// A time-limited ranking activity, read from LimitTimeRankModelConfig: the ranking list it
    /// shows (RankType, a GodRankType name) and the awards it gives (AwardType, a RankAwardType name).
    /// </summary>
    class LimitTimeRankModel : ItemModel
    {
        public int ItemID { get; set; }

        public string Alias { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public string RankType { get; set; }

        public string AwardType { get; set; }

        GodItemType ItemModel.ItemType
        {
            get { return GodItemType.LIMIT_TIME_RANK; }
        }

        public GodRankType GetRankType()
        {
            return Enums.ToEnum<GodRankType>(RankType);
        }

        public RankAwardType GetRankAwardType()
        {
            return Enums.ToEnum<RankAwardType>(AwardType);
        }
    }
}
