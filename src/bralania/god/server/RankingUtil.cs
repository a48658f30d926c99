using bralania.god.basal;
using bralania.god.ranking;
using dto;

namespace bralania.god.server
{
    /// <summary>
    /// Turns ranking replies into RankingOwner rows, and opens the ranking view.
    /// </summary>
    static class RankingUtil
    {
        /// <summary>
        /// Replaces the stored list of the reply's rank type with its rows and own row. Rows
        /// flagged emptyItem carry no field and are skipped.
        /// </summary>
        public static void HandleRankListDTO(RanklistDTO dto)
        {
            GodRankType type = (GodRankType)dto.rankType;
            RankingOwner owner = DomainUtil.RankingOwner;
            owner.ClearRanking(type);
            if (null != dto.itemList)
            {
                foreach (RankDTO rankDTO in dto.itemList)
                {
                    if (!rankDTO.emptyItem)
                    {
                        owner.AddRankingItem(CreateRankingItem(rankDTO, type));
                    }
                }
            }
            if (null != dto.ownRank && !dto.ownRank.emptyItem)
            {
                owner.GetRanking(type).OwnRank = CreateRankingItem(dto.ownRank, type);
            }
        }

        public static RankingItem CreateRankingItem(RankDTO dto, GodRankType type)
        {
            RankingItem item = new RankingItem(type);
            RanklistRankFieldDTO field = dto.field;
            if (null != field)
            {
                item.SetField(RankingFieldType.Rank, field.rank);
                item.SetField(RankingFieldType.PlayerID, field.playerID);
                item.SetField(RankingFieldType.PlayerName, field.playerName);
                item.SetField(RankingFieldType.PlayerLevel, field.playerLevel);
                item.SetField(RankingFieldType.PlayerHead, field.playerHead);
                item.SetField(RankingFieldType.PlayerGender, field.playerGender);
                item.SetField(RankingFieldType.PlayerPower, field.power);
                item.SetField(RankingFieldType.MarkStar, field.markStar);
                item.SetField(RankingFieldType.UnionID, field.unionID);
                item.SetField(RankingFieldType.UnionName, field.unionName);
                item.SetField(RankingFieldType.UnionLevel, field.union_level);
                item.SetField(RankingFieldType.UnionChairman, field.union_chairman);
                item.SetField(RankingFieldType.UnionChairmanLevel, field.union_chairman_Level);
                item.SetField(RankingFieldType.UnionMemberNum, field.union_member_num);
                item.SetField(RankingFieldType.MaxUnionMemberNum, field.max_union_member_num);
                item.SetField(RankingFieldType.UnionNotice, field.union_notice);
            }
            return item;
        }

        /// <summary>
        /// Opens the ranking view on the tab of type; RankingEventHandler hands the type to
        /// RankController once the view is open.
        /// </summary>
        public static void OpenRankView(GodRankType type)
        {
            God.ViewManager.OpenView(ViewKeys.RANK_VIEW, type);
        }
    }
}
