using System.Collections.Generic;

namespace bralania.god.ranking
{
    /// <summary>
    /// One row of a ranking list: its list type and the column values the server sent.
    /// A column that was not set reads as the default of the asked type.
    /// </summary>
    public class RankingItem
    {
        private readonly Dictionary<RankingFieldType, object> fieldMap = new Dictionary<RankingFieldType, object>();

        public RankingItem(GodRankType rankingType)
        {
            RankingType = rankingType;
        }

        public GodRankType RankingType { get; private set; }

        public void SetField(RankingFieldType type, object value)
        {
            fieldMap[type] = value;
        }

        public T GetField<T>(RankingFieldType type)
        {
            object value;
            if (fieldMap.TryGetValue(type, out value) && value is T)
            {
                return (T)value;
            }
            return default(T);
        }

        /// <summary>
        /// The column as text; an unset column gives an empty string.
        /// </summary>
        public string GetFieldStr(RankingFieldType type)
        {
            object value;
            if (fieldMap.TryGetValue(type, out value) && null != value)
            {
                return value.ToString();
            }
            return string.Empty;
        }

        public string GetFieldStr<T>(RankingFieldType type)
        {
            T value = GetField<T>(type);
            return null == value ? string.Empty : value.ToString();
        }
    }
}
