/*
 * Goods kinds are grouped by number range: 1 to 6 for general items, 100 to 103 for equipment and
 * scrolls with their chips, 150 for soul stones, and 160 to 162 for wares.
 */
namespace bralania.god.package
{
    public enum GoodsType : int
    {
        PROP                                    = 1,    //一般道具
        SWEEP_CARD                              = 2,    //扫荡卡
        BOX                                     = 3,    //礼包
        EXP_PILL                                = 4,    //贤者之灵
        STEP_PILL                               = 5,    //进阶之魄
        EXP_PILL_TOTEL                          = 6,    //贤者之灵（总称）
        /// <summary>
        /// Because there are gaps between the groups, a check such as value &gt;= 100 &amp;&amp;
        /// value &lt; 150 picks out the EQUIP to SCROLL_CHIP group alone.
        /// </summary>
        EQUIP                                   = 100,  //装备物品
        EQUIP_CHIP                              = 101,  //装备碎片
        SCROLL                                  = 102,  //战法戦卷
        SCROLL_CHIP                             = 103,  //戦卷碎片
        SOUL_STONE                              = 150,  //仙魄石
        WARE_QUALITY                            = 160,  //法器品阶
        WARE                                    = 161,  //法器
        WARE_CHIP                               = 162   //法器碎片
    }
}
