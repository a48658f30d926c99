namespace bralania.god.ware
{
    /// <summary>
    /// Sources for a ware.
    /// </summary>
    public enum WareGetWay
    {
        CHIP = 1,//碎片合成
        EXPEDITION = 2,//远征商店购买
        EXCHANGE = 3,//交换商店购买
    }
}
