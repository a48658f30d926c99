/*
 * Numbers fighter attributes 1 to 33 with explicit values, so default(FightAbility), which is 0,
 * matches no member.
 */
namespace bralania.god.basal
{
	public enum FightAbility
	{
		MAX_HP = 1,
		HP = 2,
		MAX_HP_PCT = 3,
		MAX_MP = 4,
		MP = 5,
		MAX_HP_GROWTH = 6,
		ATTACK_GROWTH = 7,
		PHY_DEF_GROWTH = 8,
		MAG_DEF_GROWTH = 9,
		ATTACK = 10,
		ATTACK_PCT = 11,
		PHY_DEF = 12,
		PHY_DEF_PCT = 13,
		MAG_DEF = 14,
		MAG_DEF_PCT = 15,
		ATT_SPD = 16,
		CRIT = 17,
		CRIT_DAM = 18,
		DECRIT = 19,
		HIT = 20,
		AVOID = 21,
		BLOCK = 22,
		STRIKE = 23,
		CURE = 24,
		BE_CURE = 25,
		DAM_INC_PCT = 26,
		DAM_RED_RCT = 27,
		DAM_INC = 28,
		DAM_RED = 29,
		HP_REVERT = 30,
		MP_REVERT = 31,
		STAB = 32,
		/// <summary>
		/// Placed last at 33 rather than beside CRIT_DAM (18); its value, not its position,
		/// identifies it.
		/// </summary>
		CRIT_DAM_PCT = 33
	} // end of enum FightAbility
} // end of namespace bralania.god.basal
