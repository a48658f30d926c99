/*
 * Detail kinds are numbered 1 to 4 and backed by int; 0 names none.
 */
namespace bralania.god.package
{
    public enum DetailsType : int
    {
        COMPOUND_MATERIAL = 1,  //用于合成所有物品
        OUTPUT = 2,             //能合成的物品
        COMPOUND_GOODS = 3,     //正在合成中的物品
        FIGHTER_EQUIP = 4,      //英雄护甲
    }
}
