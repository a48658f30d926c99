using bralania.god.basal;
using UnityEngine;
using bralania.god.main;

namespace bralania.god.domain
{
    /// <summary>
    /// Award item model. It always reports GodItemType.NULL and an empty description. The coin
    /// amount is kept as text.
    /// </summary>
    class ExpLevelsAwardModel : ItemModel
    {
        public int ItemID { get; set; }

        public string Alias { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.NULL; }
        }

        public string Name { get; set; }

        public string Desc { get { return string.Empty; } }

        public string CoinNum { get; set; }
    }
}
