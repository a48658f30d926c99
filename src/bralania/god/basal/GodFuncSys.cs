/*
 * Numbers the functional systems; these codes are the leading four digits of GodAction values, for
 * example GOODS = 1002 prefixes GOODS_BUY_DIAMOND = 1002004001.
 */
namespace bralania.god.basal
{
	public enum GodFuncSys
	{
		GAME_SYS = 1000,
		RESOURCES = 1001,
		GOODS = 1002,
		FIGHTER = 1003,
		TOTEM = 1004,
		CAMPAIGN = 1005,
		TREASURE_BOX = 1006,
		COLOSSEO = 1008,
		BATTLE = 1010,
		WARE = 1011,
        RANK = 1012,
		TOTEM_SECRET = 1013,
		UNION = 1014,
		EXPEDITION = 1015,
		PLAYER = 1016,
		SIGN = 1017,
		DAILY_HUNTING = 1018,
		DAILY_EXPERIENCE = 1019,
		/// <summary>
		/// Listed out of numeric order; the explicit value, not the position, fixes SHOP at 1007.
		/// </summary>
		SHOP = 1007,
		EXCHANGE = 1021,
		MAIL = 1022,
		HAND_BOOK = 1023,
        CHAT = 1024,
		VIP = 1025,
		PAY_PLAN = 1026,
		CARD = 1027,
		DAILY_MISSION = 1100,
		GOAL_MISSION = 1101,
		OPEN_GIFT = 1102,
		LEVEL_GIFT = 1104,
		OS_ACTIVITY = 1105,
		PAY_PLAN_MISS = 1106,
		UNION_WAR = 1107,
		TIME_LIMITED_ACT = 1108,
		FUND = 1090,

	} // end of enum GodFuncSys
} // end of namespace bralania.god.basal
