/*
 * Defines a closed set of buff status kinds as static singletons, each registered by numeric id
 * and by name in two static maps, which ForID, ForName and the implicit int and string conversions
 * look up. Every kind carries a default value, an optional function that merges two stacked
 * values, and up to three getters chosen by the Mode of a BuffStatusParam. GetValue turns a
 * BuffStatus into a BuffStatusValue, mostly from the constants C1 to C4 and the firing skill's
 * level, and OverlayValue merges values when statuses stack. CreateStatus passes the kind to
 * BuffStatus.Create to build a live status.
 */
using System;
using bralania.god.battle;
using System.Collections.Generic;

namespace bralania.god.skill
{
	/// <summary>
	/// Instances come only from Create, because the constructor is private, so the kinds are
	/// exactly the static fields below, and two references to the same kind are the same object.
	/// </summary>
	public sealed class BuffStatusType
	{
		/// <summary>
		/// Merges two stacked values of one status kind. Both arrive boxed as object, so each
		/// implementation casts them to the type it expects.
		/// </summary>
		private delegate object OverlayValueFunc (object v1, object v2);
		/// <summary>
		/// Computes the value of a live status from its param, firer and target.
		/// </summary>
		private delegate BuffStatusValue GetValueFunc (BuffStatus status);

		/// <summary>
		/// Unique key in idTypeMap. The explicit int conversion returns it.
		/// </summary>
		private int id;
		private string name;
		/// <summary>
		/// Built once in Create from the generic default. GetValue returns this same field whenever
		/// no getter applies.
		/// </summary>
		private BuffStatusValue defValue;
		private OverlayValueFunc overlayValueFunc;
		/// <summary>
		/// The three getter slots line up with Mode 1, 2 and 3 in GetValue. Every Create call in
		/// this class passes its getter fifth, so it always lands in getValueFunc1, and
		/// getValueFunc2 and getValueFunc3 stay null for every kind.
		/// </summary>
		private GetValueFunc getValueFunc1;
		private GetValueFunc getValueFunc2;
		private GetValueFunc getValueFunc3;

		/// <summary>
		/// Static fields initialize in textual order, so these two maps must stay above the first
		/// Create call. If they were moved below it, Create would index a null dictionary while the
		/// type was initializing.
		/// </summary>
		private static Dictionary<int, BuffStatusType> idTypeMap = new Dictionary<int, BuffStatusType> ();
		private static Dictionary<string, BuffStatusType> nameTypeMap = new Dictionary<string, BuffStatusType> ();
		#region 状态分类
		
		/// <summary>
		/// 百分比状态绝对值的叠加规则默认相同，即使用默认的叠加值函数和获取值函数，需要单独处理的，则要么自定义，要么做些预处理
		/// <br />
		/// 1.单位是战斗属性数值，只是在数值上可以看作是百分比，所以这类叠加都按默认即可
		/// <br />
		/// 2.国家属性本身就表示百分比，但这些属性的特殊性决定了需要特殊的叠加规则，故特殊处理，
		/// 所有叠加函数的数值单位是万分比，最终在上层的公式里面除以10000，故这些也不能使用默认叠加
		/// <br />
		/// 3.绝对值状态，即百分比状态的基础状态，与百分比状态做的相乘处理可以转换为绝对值百分比状态
		/// <br />
		/// 4.绝对值状态的系数可能是负数 但百分比总是正数&gt;=0
		/// <br />
		/// 5.比如攻击类属性：总攻击=(1+绝对值百分比之和)*(基础攻击+等级系数+星级系数)，均使用百分比
		/// <br />
		/// 
		/// </summary>
		#region 百分比
		public static readonly BuffStatusType P_ATTACK = Create (1, "P_ATTACK", 0, null, CommonGetValueFunc1);
		/// <summary>
		/// Uses no overlay function, so stacked values of this kind are summed as ints by
		/// OverlayValue. Each value is computed as int(C1 * skill level + C2).
		/// </summary>
		public static readonly BuffStatusType N_ATTACK = Create (2, "N_ATTACK", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_PHY_DEF = Create (3, "P_PHY_DEF", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_PHY_DEF = Create (4, "N_PHY_DEF", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_MAG_DEF = Create (5, "P_MAG_DEF", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_MAG_DEF = Create (6, "N_MAG_DEF", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_ATT_SPD = Create (7, "P_ATT_SPD", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_ATT_SPD = Create (8, "N_ATT_SPD", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_CRIT = Create (9, "P_CRIT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_CRIT = Create (10, "N_CRIT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_CRIT_DAM = Create (11, "P_CRIT_DAM", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_CRIT_DAM = Create (12, "N_CRIT_DAM", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_CRIT_DAM_PCT = Create (13, "P_CRIT_DAM_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_CRIT_DAM_PCT = Create (14, "N_CRIT_DAM_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_DECRIT = Create (15, "P_DECRIT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_DECRIT = Create (16, "N_DECRIT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_HIT = Create (17, "P_HIT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_HIT = Create (18, "N_HIT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_AVOID = Create (19, "P_AVOID", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_AVOID = Create (20, "N_AVOID", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_BLOCK = Create (21, "P_BLOCK", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_BLOCK = Create (22, "N_BLOCK", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_STRIKE = Create (23, "P_STRIKE", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_STRIKE = Create (24, "N_STRIKE", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_STAB = Create (25, "P_STAB", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_STAB = Create (26, "N_STAB", 0, null, CommonGetValueFunc1);

		/// <summary>
		/// The increase keeps the plain sum, while the kinds given N_PCT_OverlayValueFunc combine
		/// multiplicatively. For example, two 30% reductions give 51%, not 60%.
		/// </summary>
		public static readonly BuffStatusType P_DAM_INC_PCT = Create (27, "P_DAM_INC_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_DAM_INC_PCT = Create (28, "N_DAM_INC_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_DAM_RED_PCT = Create (29, "P_DAM_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType N_DAM_RED_PCT = Create (30, "N_DAM_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_DAM_INC = Create (31, "P_DAM_INC", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_DAM_INC = Create (32, "N_DAM_INC", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_DAM_RED = Create (33, "P_DAM_RED", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_DAM_RED = Create (34, "N_DAM_RED", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_CURE = Create (35, "P_CURE", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_CURE = Create (36, "N_CURE", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_BE_CURE = Create (37, "P_BE_CURE", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_BE_CURE = Create (38, "N_BE_CURE", 0, null, CommonGetValueFunc1);

		public static readonly BuffStatusType P_PHY_DAM_INC_PCT = Create (39, "P_PHY_DAM_INC_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_PHY_DAM_INC_PCT = Create (40, "N_PHY_DAM_INC_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_MAG_DAM_INC_PCT = Create (41, "P_MAG_DAM_INC_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_MAG_DAM_INC_PCT = Create (42, "N_MAG_DAM_INC_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_PHY_DAM_RED_PCT = Create (43, "P_PHY_DAM_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType N_PHY_DAM_RED_PCT = Create (44, "N_PHY_DAM_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_MAG_DAM_RED_PCT = Create (45, "P_MAG_DAM_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType N_MAG_DAM_RED_PCT = Create (46, "N_MAG_DAM_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_PHY_DAM_INC = Create (47, "P_PHY_DAM_INC", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_PHY_DAM_INC = Create (48, "N_PHY_DAM_INC", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_MAG_DAM_INC = Create (49, "P_MAG_DAM_INC", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_MAG_DAM_INC = Create (50, "N_MAG_DAM_INC", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_PHY_DAM_RED = Create (51, "P_PHY_DAM_RED", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_PHY_DAM_RED = Create (52, "N_PHY_DAM_RED", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType P_MAG_DAM_RED = Create (53, "P_MAG_DAM_RED", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_MAG_DAM_RED = Create (54, "N_MAG_DAM_RED", 0, null, CommonGetValueFunc1);
		#endregion

		#region 国家属性百分比
		public static readonly BuffStatusType P_ATTACK_PCT = Create (55, "P_ATTACK_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_ATTACK_PCT = Create (56, "N_ATTACK_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_PHY_DEF_PCT = Create (57, "P_PHY_DEF_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_PHY_DEF_PCT = Create (58, "N_PHY_DEF_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_MAG_DEF_PCT = Create (59, "P_MAG_DEF_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_MAG_DEF_PCT = Create (60, "N_MAG_DEF_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_ATT_SPD_PCT = Create (61, "P_ATT_SPD_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_ATT_SPD_PCT = Create (62, "N_ATT_SPD_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_CRIT_PCT = Create (63, "P_CRIT_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_CRIT_PCT = Create (64, "N_CRIT_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_DECRIT_PCT = Create (65, "P_DECRIT_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_DECRIT_PCT = Create (66, "N_DECRIT_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_HIT_PCT = Create (67, "P_HIT_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_HIT_PCT = Create (68, "N_HIT_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_AVOID_PCT = Create (69, "P_AVOID_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_AVOID_PCT = Create (70, "N_AVOID_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_BLOCK_PCT = Create (71, "P_BLOCK_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_BLOCK_PCT = Create (72, "N_BLOCK_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_STRIKE_PCT = Create (73, "P_STRIKE_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_STRIKE_PCT = Create (74, "N_STRIKE_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		public static readonly BuffStatusType P_STAB_PCT = Create (75, "P_STAB_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType N_STAB_PCT = Create (76, "N_STAB_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc1);
		#endregion

		/// <summary>
		/// The value is true whatever the params are. The default is false, and stacked bools are
		/// ORed, so one active instance is enough to set the flag.
		/// </summary>
		public static readonly BuffStatusType NO_ACTION = Create (201, "NO_ACTION", false, null, (BuffStatus status) => {
			return new BuffStatusValue (true, status.Type);
		});
		public static readonly BuffStatusType SILENCE = Create (202, "SILENCE", false, null, (BuffStatus status) => {
			return new BuffStatusValue (true, status.Type);
		});
		/// <summary>
		/// Uses CommonGetValueFunc2, which scales the value by the releaser's attack as well as the
		/// skill level.
		/// </summary>
		public static readonly BuffStatusType IMM_INJURED_TOT = Create (203, "IMM_INJURED_TOT", 0, null, CommonGetValueFunc2);
		/// <summary>
		/// ORs every flag parsed from S1 into one mask. For example, parsed flags with values 1 and
		/// 4 give 5. Duplicate entries change nothing, and an empty collection gives 0.
		/// </summary>
		public static readonly BuffStatusType IMM_BUFF_NATURE = Create (204, "IMM_BUFF_NATURE", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			ICollection<BuffNature> set = param.S1.ToEnums<BuffNature> ();
			BuffNature ret = 0;
			foreach (BuffNature v in set) {
				ret |= v;
			}
			return new BuffStatusValue ((int)ret, status.Type);
		});
		public static readonly BuffStatusType IMM_INJURED = Create (205, "IMM_INJURED", 0, null, CommonGetValueFunc2);
		public static readonly BuffStatusType MP_RED = Create (209, "MP_RED", 0, null, CommonGetValueFunc2);
		/// <summary>
		/// Combined multiplicatively on stacking, unlike MP_RED, HP_RED_PCT and the other HP and MP
		/// kinds next to it, which are summed.
		/// </summary>
		public static readonly BuffStatusType MP_RED_PCT = Create (210, "MP_RED_PCT", 0, N_PCT_OverlayValueFunc, CommonGetValueFunc2);
		public static readonly BuffStatusType MP_INC = Create (211, "MP_INC", 0, null, CommonGetValueFunc2);
		public static readonly BuffStatusType MP_INC_PCT = Create (212, "MP_INC_PCT", 0, null, CommonGetValueFunc2);
		public static readonly BuffStatusType HP_RED = Create (213, "HP_RED", 0, null, CommonGetValueFunc2);
		public static readonly BuffStatusType HP_RED_PCT = Create (214, "HP_RED_PCT", 0, null, CommonGetValueFunc2);
		public static readonly BuffStatusType HP_INC = Create (215, "HP_INC", 0, null, CommonGetValueFunc2);
		public static readonly BuffStatusType HP_INC_PCT = Create (216, "HP_INC_PCT", 0, null, CommonGetValueFunc2);
		/// <summary>
		/// Has neither an overlay function nor a getter. Stacked values of this kind are therefore
		/// summed as ints.
		/// </summary>
		public static readonly BuffStatusType MAX_MP_RED_PCT = Create (217, "MAX_MP_RED_PCT", 0);
		public static readonly BuffStatusType MAX_MP_INC_PCT = Create (218, "MAX_MP_INC_PCT", 0);
		public static readonly BuffStatusType MAX_HP_RED_PCT = Create (219, "MAX_HP_RED_PCT", 0);
		public static readonly BuffStatusType MAX_HP_INC_PCT = Create (220, "MAX_HP_INC_PCT", 0);
		/// <summary>
		/// Same flag-OR folding as IMM_BUFF_NATURE, applied to DamageType names in S1.
		/// </summary>
		public static readonly BuffStatusType DAM_TYPE = Create (221, "DAM_TYPE", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			ICollection<DamageType> set = param.S1.ToEnums<DamageType> ();
			DamageType ret = 0;
			foreach (DamageType v in set) {
				ret |= v;
			}
			return new BuffStatusValue ((int)ret, status.Type);
		});
		public static readonly BuffStatusType BUFF_NATURE = Create (222, "BUFF_NATURE", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			ICollection<BuffNature> set = param.S1.ToEnums<BuffNature> ();
			BuffNature ret = 0;
			foreach (BuffNature v in set) {
				ret |= v;
			}
			return new BuffStatusValue ((int)ret, status.Type);
		});
		public static readonly BuffStatusType SUCK_BLOOD_PCT = Create (223, "SUCK_BLOOD_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType IMM_BUFF_PRO = Create (224, "IMM_BUFF_PRO", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType IMM_BUFF_TYPE = Create (225, "IMM_BUFF_TYPE", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			ICollection<BuffType> set = param.S1.ToEnums<BuffType> ();
			BuffType ret = 0;
			foreach (BuffType v in set) {
				ret |= v;
			}
			return new BuffStatusValue ((int)ret, status.Type);
		});
		public static readonly BuffStatusType OCCOECATIO = Create (226, "OCCOECATIO", false, null, (BuffStatus status) => {
			return new BuffStatusValue (true, status.Type);
		});
		/// <summary>
		/// Takes C1 as is, truncated toward zero, without the skill level.
		/// </summary>
		public static readonly BuffStatusType HP_COMP = Create (227, "HP_COMP", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			float ratio = param.C1;
			return new BuffStatusValue ((int)ratio, status.Type);
		});
		public static readonly BuffStatusType DAM_IMPROVING_PCT = Create (228, "DAM_IMPROVING_PCT", 0, null, CommonGetValueFunc1);
		/// <summary>
		/// Grows with missing HP. For example, with maxHP 1000, hp 400, ratio 0.2 and addition 1,
		/// the result is 600 / 200 + 1 = 4. maxHP * ratio is a float, so the quotient is not
		/// integer division; it needs non-zero maxHP and ratio to stay finite. The default is 1
		/// rather than 0.
		/// </summary>
		public static readonly BuffStatusType DAM_IMPROVING_MULTIPLE = Create (229, "DAM_IMPROVING_MULTIPLE", 1, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			float ratio = param.C1;
			float addition = param.C2;
			Battler target = status.BuffTarget;
			int maxHP = target.MaxHP;
			int hp = target.HP;
			float retVal = (maxHP - hp) / (maxHP * ratio) + addition;
			return new BuffStatusValue ((int)retVal, status.Type);
		});
		public static readonly BuffStatusType IMM_INJURED_PCT = Create (230, "IMM_INJURED_PCT", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType INJURED_REFELECT_PCT = Create (231, "INJURED_REFELECT_PCT", 0, null, CommonGetValueFunc1);
		/// <summary>
		/// When S1 is null or empty, the value falls back to the name of SELF, so a blank param
		/// yields the same enum as the default value.
		/// </summary>
		public static readonly BuffStatusType TARGET_TYPE = Create (232, "TARGET_TYPE", SkillTarget.SELF, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			string tarType = param.S1;
			if (string.IsNullOrEmpty (tarType)) {
				tarType = SkillTarget.SELF.GetName ();
			}
			SkillTarget type = tarType.ToEnum<SkillTarget> ();
			BuffStatusValue v = new BuffStatusValue ((int)type, status.Type);
			return v;
		});
		/// <summary>
		/// Same fallback as TARGET_TYPE, using SINGLE when S1 is null or empty.
		/// </summary>
		public static readonly BuffStatusType RANGE = Create (233, "RANGE", SkillRange.SINGLE, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			string rangeType = param.S1;
			if (string.IsNullOrEmpty (rangeType)) {
				rangeType = SkillRange.SINGLE.GetName ();
			}
			SkillRange range = rangeType.ToEnum<SkillRange> ();
			BuffStatusValue v = new BuffStatusValue ((int)range, status.Type);
			return v;
		});
		public static readonly BuffStatusType TARGET_NUM = Create (234, "TARGET_NUM", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			float num = param.C1;
			return new BuffStatusValue ((int)num, status.Type);
		});
		public static readonly BuffStatusType REL_BUFF_PRO = Create (235, "REL_BUFF_PRO", 0, null, CommonGetValueFunc1);
		/// <summary>
		/// Carries S1 through unchanged as a string value. The default is the empty string.
		/// </summary>
		public static readonly BuffStatusType REL_BUFF_ALIAS = Create (236, "REL_BUFF_ALIAS", string.Empty, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			string alias = param.S1;
			return new BuffStatusValue (alias, status.Type);
		});
		public static readonly BuffStatusType HP_PCT_THRESHOLD = Create (237, "HP_PCT_THRESHOLD", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			int th = (int)param.C1;
			return new BuffStatusValue (th, status.Type);
		});

		public static readonly BuffStatusType SUCC_LEVEL = Create (238, "SUCC_LEVEL", 0, null, CommonGetValueFunc1);
		public static readonly BuffStatusType SUCC_PRO = Create (239, "SUCC_PRO", 0, null, CommonGetValueFunc1);

		// 攻击次数增加
		public static readonly BuffStatusType ATTACK_TIMES_ADDITION = Create (240, "ATTACK_TIMES_ADDITION", 0, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			float c1 = param.C1;
			return new BuffStatusValue ((int)c1, status.Type);
		});

		// 轮间/回合间隔工作
		public static readonly BuffStatusType WORK_ROUND_INTERVAL = Create (241, "WORK_ROUND_INTERVAL", 1, null, (BuffStatus status) => {
			BuffStatusParam param = status.Param;
			float c1 = param.C1;
			return new BuffStatusValue ((int)c1, status.Type);
		});
		#endregion

		/// <summary>
		/// boolean类型的属性id从200开始，针对的是对战中的人物状态
		/// </summary>
		private BuffStatusType ()
		{
		}

		/// <summary>
		/// def is generic, so the default may be an int, bool, enum or string. Existing map entries
		/// are overwritten without an error, so a repeated id or name would make the lookup return
		/// the later kind. defValue is built last, after every other field of ret is set.
		/// </summary>
		private static BuffStatusType Create<T> (int id, string name, T def, OverlayValueFunc overlayValueFunc = null, GetValueFunc getValueFunc1 = null, GetValueFunc getValueFunc2 = null, GetValueFunc getValueFunc3 = null)
		{
			BuffStatusType ret = new BuffStatusType ();
			ret.id = id;
			ret.name = name;
			ret.overlayValueFunc = overlayValueFunc;
			ret.getValueFunc1 = getValueFunc1;
			ret.getValueFunc2 = getValueFunc2;
			ret.getValueFunc3 = getValueFunc3;
			ret.defValue = new BuffStatusValue (def, ret);
			idTypeMap [id] = ret;
			nameTypeMap [name] = ret;
			return ret;
		}

		/// <summary>
		/// Uses the Dictionary indexer, so an unregistered id throws KeyNotFoundException instead
		/// of returning null.
		/// </summary>
		public static BuffStatusType ForID (int id)
		{
			return idTypeMap [id];
		}

		/// <summary>
		/// Also throws on an unknown name. The key is the exact, case-sensitive string passed to
		/// Create.
		/// </summary>
		public static BuffStatusType ForName (string name)
		{
			return nameTypeMap [name];
		}

		public BuffStatusValue DefaultValue {
			get {
				return defValue;
			}
		}

		/// <summary>
		/// Passes this kind together with the caller's arguments to BuffStatus.Create. bout may be
		/// omitted and then passes null.
		/// </summary>
		public BuffStatus CreateStatus (Buff owner, Battler target, BuffStatusParam param, SkillFirer firer, FireBout bout = null)
		{
			BuffStatus ret = BuffStatus.Create (this, owner, target, param, firer, bout);
			return ret;
		}

		/// <summary>
		/// A custom overlay function wins. Otherwise the runtime type of v1 decides: ints are added
		/// and bools are ORed, and v2 is cast to that same type. Values of any other type, enums or
		/// strings included, come back as a boxed int 0.
		/// </summary>
		public object OverlayValue (object v1, object v2)
		{
			if (overlayValueFunc != null) {
				return overlayValueFunc (v1, v2);
			}
			if (v1 is int) {
				return (int)v1 + (int)v2;
			}
			if (v1 is bool) {
				return (bool)v1 | (bool)v2;
			}
			return 0;
		}

		/// <summary>
		/// Mode picks the getter: 1 for percentage statuses (CommonGetValueFunc1), 2 for absolute
		/// ones (CommonGetValueFunc2), and 3 is the third slot. An unknown mode, or a mode whose
		/// getter is null, falls back to defValue. That is why types such as
		/// MAX_HP_INC_PCT, which have no getters, always report their default.
		/// </summary>
		public BuffStatusValue GetValue (BuffStatus status)
		{
			GetValueFunc getValueFunc = null;
			BuffStatusParam param = status.Param;
			// Mode is read from the status's own param, so statuses of the same kind can take
			// different slots. Any mode other than 1, 2 or 3 leaves getValueFunc null.
			if (param.Mode == 1) {
				getValueFunc = getValueFunc1;
			} else if (param.Mode == 2) {
				getValueFunc = getValueFunc2;
			} else if (param.Mode == 3) {
				getValueFunc = getValueFunc3;
			}
			if (getValueFunc != null) {
				return getValueFunc (status);
			}
			return defValue;
		}

		public string GetName ()
		{
			return name;
		}

		/// <summary>
		/// Returns the registered name, so ForName(t.ToString()) gives back t.
		/// </summary>
		public override string ToString ()
		{
			return GetName ();
		}

		/// <summary>
		/// 通用获取百分比值基础函数，用于百分比类型状态
		/// <br />
		/// 计算公式：int(C1 * 技能等级 + C2)
		/// <br />
		/// 返回值为万分比
		/// </summary>
		/// <returns>The value func1.</returns>
		/// <param name="status">Status.</param>
		private static BuffStatusValue CommonGetValueFunc1 (BuffStatus status)
		{
			BuffStatusParam param = status.Param;
			float c1 = param.C1;
			float c2 = param.C2;
			int level = status.Firer.Skill.Level;
			float retVal = (c1 * level + c2);
			return new BuffStatusValue ((int)retVal, status.Type);
		}

		/// <summary>
		/// 通用获取绝对值基础状态函数
		/// <br />
		/// 计算公式：int((c1 * 等级 + c2)*实战攻击 + 等级 * c3 + c4)
		/// </summary>
		/// <returns>The value func2.</returns>
		/// <param name="status">Status.</param>
		private static BuffStatusValue CommonGetValueFunc2 (BuffStatus status)
		{
			BuffStatusParam param = status.Param;
			float c1 = param.C1;
			float c2 = param.C2;
			float c3 = param.C3;
			float c4 = param.C4;
			int level = status.Firer.Skill.Level;
			int attack = status.Firer.Releaser.Attack;
			float retVal = (c1 * level + c2) * attack + level * c3 + c4;
			return new BuffStatusValue ((int)retVal, status.Type);
		}

		/// <summary>
		/// 常规负百分值叠加函数
		/// </summary>
		/// <param name="v1">V1.</param>
		/// <param name="v2">V2.</param>
		private static object N_PCT_OverlayValueFunc (object v1, object v2)
		{
			float f1 = BattleUtil.PCT2Float ((int)v1);
			float f2 = BattleUtil.PCT2Float ((int)v2);
			float f = 1.0f - (1.0f - f1) * (1.0f - f2);
			return (int)(f * 10000.0f);
		}

		/// <summary>
		/// Lets an int be assigned directly, so BuffStatusType t = 201 yields NO_ACTION. An
		/// unregistered number throws like ForID.
		/// </summary>
		public static implicit operator BuffStatusType (int v)
		{
			return ForID (v);
		}

		/// <summary>
		/// Goes through ForName, so an unknown or null string throws.
		/// </summary>
		public static implicit operator BuffStatusType (string v)
		{
			return ForName (v);
		}

		/// <summary>
		/// Returns the id used as the key in idTypeMap, so casting it back to BuffStatusType gives
		/// the same instance.
		/// </summary>
		public static explicit operator int (BuffStatusType v)
		{
			return v.id;
		}

		/// <summary>
		/// Returns the same name that ForName and the implicit string conversion accept.
		/// </summary>
		public static explicit operator string (BuffStatusType v)
		{
			return v.GetName ();
		}
	}
}
