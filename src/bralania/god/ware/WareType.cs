namespace bralania.god.ware
{
    /// <summary>
    /// Slot codes 1 to 6 used by HasWearSameWare.
    /// </summary>
    public enum WareType
    {
        CROWN = 1,//武器
        ARMOUR = 2,//护甲
        CLOAK = 3, //袍子
        BOOTS = 4,//鞋子
        RING = 5,//戒指
        WEAPON =6,//法杖
    }

}
