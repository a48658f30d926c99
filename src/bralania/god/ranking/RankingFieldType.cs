namespace bralania.god.ranking
{
    /// <summary>
    /// A column of a ranking row. RankingTypeUIModel parses its column lists by these names, and
    /// RankingUtil fills each from the matching RanklistRankFieldDTO field; the numbers are only
    /// an order, nothing reads them.
    /// </summary>
    public enum RankingFieldType
    {
        Rank = 1,
        PlayerID = 2,
        PlayerName = 3,
        PlayerLevel = 4,
        PlayerHead = 5,
        PlayerGender = 6,
        PlayerPower = 7,
        MarkStar = 8,
        UnionID = 9,
        UnionName = 10,
        UnionLevel = 11,
        UnionChairman = 12,
        UnionChairmanLevel = 13,
        UnionMemberNum = 14,
        MaxUnionMemberNum = 15,
        UnionNotice = 16,
        Formation = 17,
    }
}
