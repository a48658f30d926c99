/*
 * Resource kinds, each with an explicit ten-digit value, so renumbering or reordering members
 * changes nothing but must keep these exact values.
 */
namespace bralania.god.basal
{
    /// <summary>
    /// ResourcesType
    /// 资源，功能类或计数的宿主封装
    /// 具有唯一ID的实体
    /// </summary>
    public enum ResourcesType
    {
        DIAMOND = 1010000001,
        COIN = 1010000002, 
        ENERGY = 1010000003, 
        TOTEM_SECRET_TIMES = 1010000004, 
        SKILL_POINT = 1010000005, 
        UNION_CONTRIBUTION = 1010000006, 
        GOLD_BOX_FREE_TIMES = 1010000007, 
        DIAMOND_BOX_FREE_TIMES = 1010000008, 
        UNION_BUILD_TIMES = 1010000009, 
        EXPEDITION_RESET_TIMES = 1010000010, 
        /// <summary>
        /// Values jump here from 1010000010 to 1010000023; because every value is explicit, the gap
        /// stays when members are added above.
        /// </summary>
        COLOSSEO_CHALLENGE_TIME = 1010000023, 
        COLOSSEO_INTEGRAL = 1010000024, 
        EXPEDITION_INTEGRAL = 1010000025,
        TOTEM_SECRET_INTEGRAL = 1010000026,
        TOTEM_SKILL_POINT = 1010000027,
        GVG_ACTION_POINT = 1010000028,
    }
}
