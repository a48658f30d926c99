/*
 * Shop goods states; NORMAL, with value 1, is the only member.
 */
namespace bralania.god.shop
{
    public enum ShopGoodsState
    {
        NORMAL = 1,//正常
    }
}
