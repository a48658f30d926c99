/*
 * Holds one ranking template's configured fields as settable properties. The explicit interface
 * members report the item kind as RANK and turn the RankType text into a GodRankType when asked.
 */
using bralania.god.basal;

namespace bralania.god.ranking
{
    /// <summary>
    /// Ranking template read from RankModelConfig; RankType is the GodRankType name.
    /// </summary>
    class RankingModelImpl : ItemModel, RankingModel
    {
        public int ItemID { get; set; }

        public string Alias { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public string RankType { get; set; }

        public int MaxRawNum { get; set; }

        public int MaxRankNum { get; set; }

        GodItemType ItemModel.ItemType
        {
            get { return GodItemType.RANK; }
        }

        GodRankType RankingModel.GodRankType
        {
            // The text is parsed again on every read; nothing is cached.
            get { return Enums.ToEnum<GodRankType>(RankType); }
        }
    }
}
