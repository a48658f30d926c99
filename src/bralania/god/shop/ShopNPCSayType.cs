namespace bralania.god.shop
{
    /// <summary>
    /// Events that trigger a shop NPC line.
    /// </summary>
    public enum ShopNPCSayType
    {
        ENTER_SHOP = 1,//进入商店
        
        CLICK_NPC = 2,//点击NPC
        CLICK_SOLD_GOODS = 3,//点击已售出的物品

        BUY_GOODS = 4,//购买物品
        REFRESH_GOODS = 5,//刷新物品
    }
}
