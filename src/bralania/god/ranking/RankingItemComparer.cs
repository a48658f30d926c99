using System;
using System.Collections.Generic;

namespace bralania.god.ranking
{
    /// <summary>
    /// Orders ranking rows by one column, ascending when asked (rank 1 first) and descending
    /// otherwise.
    /// </summary>
    public class RankingItemComparer<T> : IComparer<RankingItem> where T : IComparable<T>
    {
        private readonly RankingFieldType fieldType;
        private readonly bool ascending;

        public RankingItemComparer(RankingFieldType fieldType, bool ascending)
        {
            this.fieldType = fieldType;
            this.ascending = ascending;
        }

        public int Compare(RankingItem a, RankingItem b)
        {
            int result = a.GetField<T>(fieldType).CompareTo(b.GetField<T>(fieldType));
            return ascending ? result : -result;
        }
    }
}
