namespace bralania.god.ware
{
    /// <summary>
    /// Operations on a ware.
    /// </summary>
    public enum WareOperationType
    {
        STRENGTHEN = 1,//强化
        ENCHANTING = 2,//附魔
        UPGRADE_STAR = 3,//升星
    }
}
