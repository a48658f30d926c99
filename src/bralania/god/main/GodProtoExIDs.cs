/*
 * Holds named int constants for data kinds such as fighter, skill, buff, effect, equip, goods,
 * mission and shop models.
 */
namespace bralania.god.main
{
    public static class GodProtoExIDs
    {
        /// <summary>
        /// Values run consecutively from 50000001 to 50000024 with no repeats. Because these are
        /// const, each value is compiled into every place that uses it, and a new entry that reused
        /// a number would make two kinds indistinguishable.
        /// </summary>
        public const int FIGHTER_MODEL                      = 50000001;
        public const int FIGHTER_MODEL_PACKAGE              = 50000002;
        public const int FIGHTER_SKILL_INFO                 = 50000003;
        public const int SKILL_MODEL                        = 50000004;
        public const int SKILL_SHAKE_INFO                   = 50000005;
        public const int EFFECT_INFO                        = 50000006;
        public const int BUFF_PACK_MODEL                    = 50000007;
        public const int SKILL_SHAKE_MODEL                  = 50000008;
        public const int BUFF_MODEL                         = 50000009;
        public const int BUFF_STATUS_INFO                   = 50000010;
        public const int BUFF_STATUS_PARAM                  = 50000011;
        public const int EFFECT_MODEL                       = 50000012;

        /// <summary>
        /// CAMPAIGN_LEVELS_MODEL stands alone in its group but still takes the next number in the
        /// sequence, 50000013.
        /// </summary>
        public const int CAMPAIGN_LEVELS_MODEL              = 50000013;

        public const int EQUIP_MODEL                        = 50000014;
        public const int EQUIP_GROUP_MODEL                  = 50000015;
        public const int GOODS_MODEL                        = 50000016;
        public const int GAIN_WAY                           = 50000017;
        public const int MISSION_MODEL                      = 50000018;
        public const int RESOURCE_MODEL                     = 50000019;
        public const int EXP_MODEL                          = 50000020;
        public const int FUNC_SYS_MODEL                     = 50000021;
        public const int SYSTEM_ERROR_MODEL                 = 50000022;
        public const int SHOP_GOODS_MODEL                   = 50000023;
        public const int SHOP_NPC_SAY_MODEL                 = 50000024;
    }
}
