/*
 * Declares internal shop goods data: goods alias, description and count.
 */
using bralania.god.basal;

namespace bralania.god.shop
{
    interface ShopGoodsModel : ItemModel
    {
        string GoodsAlias { get; }
        string Desc { get; }
        int GoodsNum { get; }
    }
}
