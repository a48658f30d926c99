namespace bralania.god.manor
{
    /// <summary>
    /// Manor building codes; new ones go after 13.
    /// </summary>
    public enum BuildingType : int
    {
        TREASURE_BOX        = 1,    //宝器坊
        EXCHANGE            = 2,    //公会商会
        MAIL                = 3,    //邮箱
        UNION               = 4,    //公会
        BLACK_MARKET        = 5,    //黑市商人
        COLOSSEO            = 6,    //角斗场
        DAILY_EXPERIENCE    = 7,    //日常副本-经验副本
        SHOP                = 8,    //商店
        MYSTICAL            = 9,    //神秘商人
        DAILY_HUNTING       = 10,   //日常副本-狩猎副本
        SMELT               = 11,   //熔炼
        TOTEM_SECRET        = 12,   //图腾秘境
        CAMPAIGN            = 13,   //征战
    }
}
