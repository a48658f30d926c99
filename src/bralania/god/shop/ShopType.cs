namespace bralania.god.shop
{
    #region 商店种类ShopType
    /// <summary>
    /// Shop codes; keep them in step with the shop types in BuildingType and GainWayType.
    /// </summary>
    public enum ShopType
    {
        NORMAL = 1,//一般交换商店
        BLACK = 2,//黑市商店      
        MYSTICAL = 3,//神秘商店
        EXPEDITION = 4,//远征商店
        COLOSSEO = 5,//角斗场商店  
        UNION = 6,//公会商店
        TOTEM = 7,//图腾秘境商店
    } 
    #endregion
}
