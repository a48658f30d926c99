/*
 * Shop states: OPEN is 1 and CLOSE is 2, while 0 names none.
 */
namespace bralania.god.shop
{
    public enum ShopState
    {
        OPEN = 1,
        CLOSE = 2,
    }
}
