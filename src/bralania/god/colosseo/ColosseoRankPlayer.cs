using bralania.god.basal;

namespace bralania.god.colosseo
{
    /// <summary>
    /// 排行榜幸运儿: a lucky rank of the arena and its award.
    /// </summary>
    public class ColosseoRankPlayer
    {
        public string Name { get; set; }

        public int Rank { get; set; }

        public AwardList AwardList { get; set; }
    }
}
