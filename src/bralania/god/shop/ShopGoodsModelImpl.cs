using bralania.god.basal;

namespace bralania.god.shop
{
    /// <summary>
    /// Config template of a shop goods slot, read from ShopGoodsModelConfig: which goods and how
    /// many are sold together.
    /// </summary>
    class ShopGoodsModelImpl : ItemModel, ShopGoodsModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string GoodsAlias { get; set; }
        public int GoodsNum { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.SHOP_GOODS; }
        }
    }
}
