/*
 * Keeps sprite mapping entries in a dictionary keyed by each entry's Key, so a single entry can be
 * found by key while the whole set is read and written as a list. Writing the list merges entries
 * into the dictionary rather than replacing it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.bralania.god.common
{
    public class SpriteMapping
    {
        /// <summary>
        /// Holds one entry per Key; an entry written later with the same Key overwrites the earlier
        /// one.
        /// </summary>
        private Dictionary<string, SpriteMappingItem> itemMap = new Dictionary<string, SpriteMappingItem>();

        public SpriteMapping()
        {
        }

        /// <summary>
        /// 获取一个映射实体
        /// </summary>
        /// <param name="mappingKey"></param>
        /// <returns></returns>
        public SpriteMappingItem GetItem(string mappingKey)
        {
            SpriteMappingItem item;
            // A key that is not present gives null rather than an exception, so callers must
            // null-check the result.
            if (itemMap.TryGetValue(mappingKey, out item))
            {
                return item;
            }

            return null;
        }

        public List<SpriteMappingItem> MappingList
        {
            get
            {
                // Builds a new list on every read, so adding to or removing from the returned list
                // does not change the mapping.
                List<SpriteMappingItem> list = new List<SpriteMappingItem>();
                foreach (var mapping in itemMap.Values)
                {
                    list.Add(mapping);
                }
                return list;
            }
            set
            {
                // Adds or overwrites by Key but never clears old entries, so keys absent from the
                // assigned list stay mapped. If the list holds two items with Key "a", the later
                // one wins.
                foreach (var item in value)
                {
                    itemMap[item.Key] = item;
                }
            }
        }
    }

    public class SpriteMappingItem
    {
        public SpriteMappingItem()
        {
        }

        public string Key { get; set; }

        public string TextureName { get; set; }

        public string TexturePath { get; set; }

        public string SpriteName { get; set; }
    }
}
