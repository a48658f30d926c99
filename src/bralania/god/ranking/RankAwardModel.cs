using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.ranking
{
    /// <summary>
    /// Award of one rank range (MinRank to MaxRank, both inclusive) of one RankAwardType, read
    /// from RankAwardModelConfig. The awards come as parallel alias and number lists.
    /// </summary>
    class RankAwardModel : ItemModel
    {
        public int ItemID { get; set; }

        public string Alias { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public string AwardType { get; set; }

        public int MinRank { get; set; }

        public int MaxRank { get; set; }

        public List<string> AwardAliasList { get; set; }

        public List<int> AwardNumList { get; set; }

        GodItemType ItemModel.ItemType
        {
            get { return GodItemType.RANK_AWARD; }
        }

        public RankAwardType GetRankAwardType()
        {
            return Enums.ToEnum<RankAwardType>(AwardType);
        }

        public bool IsInRank(int rank)
        {
            return MinRank <= rank && rank <= MaxRank;
        }

        public List<Award> GetAwardList()
        {
            List<Award> list = new List<Award>();
            for (int i = 0; i < AwardAliasList.Count; i++)
            {
                list.Add(new Award(AwardAliasList[i], AwardNumList[i]));
            }
            return list;
        }
    }
}
