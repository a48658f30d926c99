/*
 * Gain-way kinds are numbered 1 to 3; a default of 0 names none.
 */
namespace bralania.god.package
{
    public enum GainWayType
    {
        EXCHANGE            = 1,    //交换商店
        TREASURE_BOX        = 2,    //宝箱
        TOTEM_SECRET        = 3,    //图腾秘境
    }
}
