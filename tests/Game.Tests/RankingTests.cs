/*
 * RankingSOHandler is fed one UNION_RANK list reply, and RankingOwner is checked for the sorted
 * rows and the separate own row. Row builds an entry from a rank and a player name; List wraps
 * entries with an own row of rank 2 named "me".
 */
using System.Collections.Generic;
using bralania.god.ranking;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class RankingTests
    {
        private static RankDTO Row(int rank, string name)
        {
            return new RankDTO { __field__ = new RanklistRankFieldDTO { __rank__ = rank, __playerName__ = name } };
        }

        private static RanklistDTO List(params RankDTO[] rows)
        {
            return new RanklistDTO { __rankType__ = (int)GodRankType.UNION_RANK, __itemList__ = new List<RankDTO>(rows), __ownRank__ = Row(2, "me") };
        }

        [Fact]
        public void ARankListIsStoredInRankOrderWithTheOwnRowApart()
        {
            RankingOwner owner = new RankingOwner();
            GodSetup.Init(owner);
            RankingSOHandler handler = new RankingSOHandler();

            // Rows arrive as 3, 1, empty, 2; the empty item is dropped, which leaves three rows.
            GodSetup.Deliver(handler, RankService.OPERATION_ID_GetRanklist, List(Row(3, "c"), Row(1, "a"), new RankDTO { __emptyItem__ = true }, Row(2, "me")));

            // With true the comparer sorts by rank ascending, giving a(1), me(2), c(3).
            List<RankingItem> rows = owner.GetRankingItemList(GodRankType.UNION_RANK, new RankingItemComparer<int>(RankingFieldType.Rank, true));
            Assert.Equal(new[] { "a", "me", "c" }, rows.ConvertAll(r => r.GetFieldStr(RankingFieldType.PlayerName)).ToArray());
            Assert.Equal(2, owner.GetRanking(GodRankType.UNION_RANK).OwnRank.GetField<int>(RankingFieldType.Rank));
            // GetFieldStr<int> turns the int rank 3 into the string "3".
            Assert.Equal("3", rows[2].GetFieldStr<int>(RankingFieldType.Rank));
        }
    }
}
