using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.ranking
{
    /// <summary>
    /// The running time-limited ranking: which LimitTimeRankModel it is (RankItemID) and when it
    /// ends. Its rows live in RankingOwner under the model's rank type.
    /// </summary>
    class LimitTimeRankOwner
    {
        private long endTime;

        public LimitTimeRankOwner()
        {
        }

        public int RankItemID { get; set; }

        /// <summary>
        /// remainTime is in milliseconds from now, server time.
        /// </summary>
        public void SetRemainTime(long remainTime)
        {
            endTime = GodClock.GetServerTime() + remainTime;
        }

        public bool HasRemainTime()
        {
            return GetRemainTime() > 0;
        }

        public string GetRemainTimeDesc()
        {
            return CommonUtil.GetTimeTextByFormat_1(GetRemainTime());
        }

        public string GetRankDesc()
        {
            return GetModel().Name;
        }

        /// <summary>
        /// The name of the last column, the value the list is ranked by.
        /// </summary>
        public string GetRankFieldName()
        {
            List<string> nameList = DomainUtil.RankingTypeUIModelOwner.GetModel(GetModel().GetRankType()).FieldNameList;
            return nameList[nameList.Count - 1];
        }

        public List<RankingItem> GetRankItemList()
        {
            return DomainUtil.RankingOwner.GetRankingItemList(GetModel().GetRankType(), new RankingItemComparer<int>(RankingFieldType.Rank, true));
        }

        public bool HasOwnerRank()
        {
            return null != GetOwnRank();
        }

        public int GetOwnerRank()
        {
            return GetOwnRank().GetField<int>(RankingFieldType.Rank);
        }

        /// <summary>
        /// The awards of the rank range holding rank; empty when no range holds it.
        /// </summary>
        public List<Award> GetRankAwardList(int rank)
        {
            RankAwardType awardType = GetModel().GetRankAwardType();
            foreach (RankAwardModel model in DomainUtil.ItemModelOwner.getModelList<RankAwardModel>(GodItemType.RANK_AWARD))
            {
                if (model.GetRankAwardType().Equals(awardType) && model.IsInRank(rank))
                {
                    return model.GetAwardList();
                }
            }
            return new List<Award>();
        }

        private long GetRemainTime()
        {
            return endTime - GodClock.GetServerTime();
        }

        private RankingItem GetOwnRank()
        {
            return DomainUtil.RankingOwner.GetRanking(GetModel().GetRankType()).OwnRank;
        }

        private LimitTimeRankModel GetModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<LimitTimeRankModel>(RankItemID);
        }
    }
}
