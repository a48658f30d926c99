using System.Collections.Generic;

namespace bralania.god.ranking
{
    /// <summary>
    /// The rows of one ranking list and the player's own row, which the server sends apart.
    /// </summary>
    public class Ranking
    {
        private readonly List<RankingItem> itemList = new List<RankingItem>();

        /// <summary>
        /// Null while the player has no row in this list.
        /// </summary>
        public RankingItem OwnRank { get; set; }

        public void AddItem(RankingItem item)
        {
            itemList.Add(item);
        }

        public void Clear()
        {
            itemList.Clear();
            OwnRank = null;
        }

        /// <summary>
        /// A new list on each call, sorted by the comparer when one is given.
        /// </summary>
        public List<RankingItem> GetRankingItemList(IComparer<RankingItem> comparer)
        {
            List<RankingItem> list = new List<RankingItem>(itemList);
            if (null != comparer)
            {
                list.Sort(comparer);
            }
            return list;
        }
    }
}
