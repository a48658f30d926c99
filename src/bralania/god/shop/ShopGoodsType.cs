/*
 * Shop goods kinds are numbered 1 and 2; 0 names none.
 */
namespace bralania.god.shop
{
    public enum ShopGoodsType
    {
        NORMAL = 1,//一般物品
        SPECIAL = 2,//抢购物品
    }
}
