namespace bralania.god.battlestage
{
    /// <summary>
    /// Values start at 1, so zero is no bubble.
    /// </summary>
    public enum BubbleType
    {
        REDUCEMP = 1, //扣怒
        ADDMP = 2, //加怒
        CRIT = 3, //暴击
        INJURED = 4, //伤害
        CURED = 5, //治疗
        AVOID = 6, //闪避
        BLOCK = 7, //格挡
        SHIELD = 8,// 护盾
        IMMUNE = 9//免疫
    }
}
