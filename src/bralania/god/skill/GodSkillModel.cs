/*
 * Adapts one skill config row to the SkillModel interface used by battles and panels. String
 * properties take the table's names and parse them into enum fields, some as single values and
 * some as ORed flag masks, and the explicit SkillModel members hand the parsed enums back. Numeric
 * rules are not stored: each call looks them up in one Lua object shared by every instance, by a
 * function name built from the rule and the ItemID. Effect and shake lists hold only IDs, which
 * are resolved through an EffectModelOwner and the config-wide ShakeModelMap when asked for.
 */
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;

namespace bralania.god.skill
{
    /// <summary>
    /// A skill of the SkillModelConfig table. The table gives what the skill aims at and how it
    /// shows; the numbers (harm, cure, damage, factors, upgrade costs, the hero level a skill level
    /// needs, the descriptions) come from the Lua class "SkillModel", one function per skill:
    /// NAME_ITEMID, called with the firer, bout or skill as Lua sees them. A skill without a
    /// CountSelfHarm_/CountTargetHarm_/CountSelfCure_/CountTargetCure_ function has no such part.
    /// </summary>
    public sealed class GodSkillModel : ItemModel, SkillModel
    {
        /// <summary>
        /// Every skill model shares this one object, and all calls after the first reuse it
        /// together with its Lua globals.
        /// </summary>
        private static LuaObject lua = null;

        private static LuaObject GetLua()
        {
            // The first call loads the "SkillModel" Lua class and makes one instance of it;
            // nothing resets the field afterwards.
            if (GodSkillModel.lua == null)
            {
                LuaClass luaClass = LuaManager.Ins.LoadLuaClass("SkillModel");
                GodSkillModel.lua = luaClass.NewObject();
            }
            return GodSkillModel.lua;
        }

        /// <summary>
        /// The SkillModel getters return these initial values whenever the config never sets the
        /// matching string property.
        /// </summary>
        private SkillCategory category = SkillCategory.SKILL;
        /// <summary>
        /// The names are fully qualified because this class has string properties named SkillType,
        /// DamageType, ScanMode and TargetPosType, and in an expression a simple name would bind to
        /// those properties.
        /// </summary>
        private SkillType skillType = bralania.god.skill.SkillType.NOMAL;
        private DamageType damageType = bralania.god.skill.DamageType._NULL;
        private SkillTarget target = SkillTarget.OTHER;
        private ScanMode scanMode = bralania.god.skill.ScanMode.FRONT;
        private TargetFilter filter = TargetFilter.ALL;
        private SkillRange range = SkillRange.SINGLE;
        private JudgeHit unjudgeHitSet = JudgeHit.NONE;
        private TargetPosType targetPosType = bralania.god.skill.TargetPosType.TARGET;
        private AvatarState attackState = AvatarState.NONE;
        private SkillReleasePosType releasePosType = SkillReleasePosType.SELF;
        /// <summary>
        /// This field is never null, because the BuffPacks setter replaces null with an empty list.
        /// </summary>
        private List<GodBuffPackModel> buffPackList = new List<GodBuffPackModel>();
        /// <summary>
        /// These three stay null until the config sets them, and the SkillModel members that read
        /// them treat null as an empty list.
        /// </summary>
        private List<EffectInfo> effectInfoList;
        private List<int> shakeIDList;
        private List<string> upgradeCostAliasList;

        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string UnlockDesc { get; set; }
        public int TargetNum { get; set; }
        public int CostMP { get; set; }
        public int AddMP { get; set; }
        public bool Passive { get; set; }
        public int Distance { get; set; }
        public bool Pluviose { get; set; }
        public bool UniqueSkill { get; set; }
        public int HurtDelay { get; set; }
        public int HurtInterval { get; set; }

        /// <summary>
        /// Whether the skill is listed on a fighter's panels.
        /// </summary>
        public bool Showed { get; set; }

        private FighterQuality quality = FighterQuality.WHITE;

        /// <summary>
        /// The fighter quality that unlocks the skill.
        /// </summary>
        public string Quality
        {
            get { return quality.GetName(); }
            set { quality = Enums.ToEnum<FighterQuality>(value); }
        }

        /// <summary>
        /// Gives the parsed enum to code such as SimpleSkill, which would otherwise see only the
        /// string form of Quality.
        /// </summary>
        public FighterQuality GetQuality()
        {
            return quality;
        }

        /// <summary>
        /// Every skill model shares the one map of the config; GetShakeModelList picks from it.
        /// </summary>
        public Dictionary<int, SkillShakeModel> ShakeModelMap { get; set; }

        /// <summary>
        /// This is get-only and explicit, so the config cannot set the item type; it is always
        /// SKILL.
        /// </summary>
        GodItemType ItemModel.ItemType
        {
            get { return GodItemType.SKILL; }
        }

        #region 配置字段
        public string Category
        {
            get { return category.GetName(); }
            set { category = Enums.ToEnum<SkillCategory>(value); }
        }

        public string SkillType
        {
            get { return skillType.GetName(); }
            set { skillType = Enums.ToEnum<SkillType>(value); }
        }

        /// <summary>
        /// Names joined with ',', ORed into one mask.
        /// </summary>
        public string DamageType
        {
            get { return damageType.GetName(); }
            set { damageType = ToMask<DamageType>(value); }
        }

        public string Target
        {
            get { return target.GetName(); }
            set { target = Enums.ToEnum<SkillTarget>(value); }
        }

        public string ScanMode
        {
            get { return scanMode.GetName(); }
            set { scanMode = Enums.ToEnum<ScanMode>(value); }
        }

        public string Filter
        {
            get { return filter.GetName(); }
            set { filter = Enums.ToEnum<TargetFilter>(value); }
        }

        /// <summary>
        /// Names joined with ',', ORed into one mask.
        /// </summary>
        public string Range
        {
            get { return range.GetName(); }
            set { range = ToMask<SkillRange>(value); }
        }

        /// <summary>
        /// Names of the checks the skill skips, joined with ','; empty skips none.
        /// </summary>
        public string UnjudgeHitSet
        {
            get { return unjudgeHitSet.GetName(); }
            set { unjudgeHitSet = ToMask<JudgeHit>(value); }
        }

        public string TargetPosType
        {
            get { return targetPosType.GetName(); }
            set { targetPosType = Enums.ToEnum<TargetPosType>(value); }
        }

        public string AttackState
        {
            get { return attackState.GetName(); }
            set { attackState = Enums.ToEnum<AvatarState>(value); }
        }

        public string ReleasePosType
        {
            get { return releasePosType.GetName(); }
            set { releasePosType = Enums.ToEnum<SkillReleasePosType>(value); }
        }

        public List<GodBuffPackModel> BuffPacks
        {
            get { return buffPackList; }
            // A null from the config becomes an empty list, so the explicit BuffPacks view below
            // can convert it without checking for null.
            set { buffPackList = value ?? new List<GodBuffPackModel>(); }
        }

        public List<EffectInfo> EffectInfoList
        {
            get { return effectInfoList; }
            set { effectInfoList = value; }
        }

        public List<int> ShakeIDList
        {
            get { return shakeIDList; }
            set { shakeIDList = value; }
        }

        public List<string> UpgradeCostAliasList
        {
            get { return upgradeCostAliasList; }
            set { upgradeCostAliasList = value; }
        }
        #endregion

        /// <summary>
        /// Parses a list of names into one flag value. If the names map to 1 and 4, the mask
        /// becomes 1 | 4 = 5, which is turned back into T. A null or empty string gives T's value
        /// 0, and each value must fit in an int.
        /// </summary>
        private static T ToMask<T>(string names)
        {
            int mask = 0;
            if (!string.IsNullOrEmpty(names))
            {
                foreach (T v in names.ToEnums<T>())
                {
                    mask |= System.Convert.ToInt32(v);
                }
            }
            return (T)System.Enum.ToObject(typeof(T), mask);
        }

        /// <summary>
        /// Builds the Lua global name: with ItemID 1203, "CountSelfHarm" becomes
        /// "CountSelfHarm_1203".
        /// </summary>
        private string LuaName(string func)
        {
            return func + "_" + ItemID;
        }

        private bool HasLuaFunc(string func)
        {
            // Any non-null global with that name counts as present; the check does not test
            // whether the value is a function.
            return GetLua().GetVar<object>(LuaName(func)) != null;
        }

        #region SkillModel
        /// <summary>
        /// The explicit members and the public string properties read the same fields: the config
        /// sees names, and battle code sees enums.
        /// </summary>
        SkillCategory SkillModel.Category { get { return category; } }
        SkillType SkillModel.SkillType { get { return skillType; } }
        DamageType SkillModel.DamageType { get { return damageType; } }
        SkillTarget SkillModel.Target { get { return target; } }
        ScanMode SkillModel.ScanMode { get { return scanMode; } }
        TargetFilter SkillModel.Filter { get { return filter; } }
        SkillRange SkillModel.Range { get { return range; } }
        JudgeHit SkillModel.UnjudgeHitSet { get { return unjudgeHitSet; } }
        TargetPosType SkillModel.TargetPosType { get { return targetPosType; } }
        AvatarState SkillModel.AttackState { get { return attackState; } }
        SkillReleasePosType SkillModel.ReleasePosType { get { return releasePosType; } }

        IList<BuffPackModel> SkillModel.BuffPacks
        {
            // Builds a new list on each read, so a caller that changes it leaves buffPackList
            // untouched.
            get { return buffPackList.ConvertAll<BuffPackModel>(p => p); }
        }

        /// <summary>
        /// SimpleSkill passes Level + 1 here to learn the hero level that the next skill level
        /// needs. This call and the other Lua calls below run fresh each time, and no result is
        /// cached.
        /// </summary>
        int SkillModel.GetSatisfyLevel(int skilllevel)
        {
            return GetLua().CallFunc<int>(LuaName("GetSatisfyLevel"), skilllevel);
        }

        string SkillModel.GetEffectDesc(int level)
        {
            return GetLua().CallFunc<string>(LuaName("GetEffectDesc"), level);
        }

        string SkillModel.GetBubbleDesc(int level)
        {
            return GetLua().CallFunc<string>(LuaName("GetBubbleDesc"), level);
        }

        /// <summary>
        /// One cost per alias of UpgradeCostAliasList; the number is GetUpgradeCostNum_ITEMID_INDEX(level).
        /// </summary>
        IEnumerable<DemandResult> SkillModel.GetUpgradeCosts(int level)
        {
            var ret = new List<DemandResult>();
            if (upgradeCostAliasList != null)
            {
                for (int i = 0; i < upgradeCostAliasList.Count; i++)
                {
                    // i starts at zero, so aliases "a","b" on ItemID 1203 call
                    // GetUpgradeCostNum_1203_0 and GetUpgradeCostNum_1203_1 with the same level.
                    // The result keeps alias order, and SimpleSkill relies on that order by taking
                    // the first entry as the coin cost.
                    int num = GetLua().CallFunc<int>("GetUpgradeCostNum_" + ItemID + "_" + i, level);
                    ret.Add(new DemandResult(upgradeCostAliasList[i], num));
                }
            }
            return ret;
        }

        /// <summary>
        /// Each Has check pairs with the Count method below it, so a caller can skip a harm or cure
        /// part whose Lua function is absent.
        /// </summary>
        bool SkillModel.HasSelfHarm()
        {
            return HasLuaFunc("CountSelfHarm");
        }

        int SkillModel.CountSelfHarm(SkillFirer firer, FireBout bout)
        {
            return GetLua().CallFunc<int>(LuaName("CountSelfHarm"), firer, bout);
        }

        bool SkillModel.HasTargetHarm()
        {
            return HasLuaFunc("CountTargetHarm");
        }

        int SkillModel.CountTargetHarm(SkillFirer firer, FireBout bout)
        {
            return GetLua().CallFunc<int>(LuaName("CountTargetHarm"), firer, bout);
        }

        bool SkillModel.HasSelfCure()
        {
            return HasLuaFunc("CountSelfCure");
        }

        int SkillModel.CountSelfCure(SkillFirer firer, FireBout bout)
        {
            return GetLua().CallFunc<int>(LuaName("CountSelfCure"), firer, bout);
        }

        bool SkillModel.HasTargetCure()
        {
            return HasLuaFunc("CountTargetCure");
        }

        int SkillModel.CountTargetCure(SkillFirer firer, FireBout bout)
        {
            return GetLua().CallFunc<int>(LuaName("CountTargetCure"), firer, bout);
        }

        /// <summary>
        /// The damage factor and the added damage are counted from the Skill object alone, which
        /// Lua receives as it sees skills, without any firer or bout.
        /// </summary>
        int SkillModel.CountDamageFactor(Skill skill)
        {
            return GetLua().CallFunc<int>(LuaName("CountDamageFactor"), skill);
        }

        int SkillModel.CountDamageAdded(Skill skill)
        {
            return GetLua().CallFunc<int>(LuaName("CountDamageAdded"), skill);
        }

        /// <summary>
        /// CountDamage_ITEMID(firer, bout, hitType) with the hit type as its number.
        /// </summary>
        DamageCounter SkillModel.CountDamage(SkillFirer firer, FireBout bout)
        {
            // The function name is built once here. firer and bout are captured, so every later
            // CountDamage on the returned counter asks Lua about this same bout, and only the hit
            // type changes.
            string func = LuaName("CountDamage");
            return new DamageCounter(hitType => GetLua().CallFunc<int>(func, firer, bout, (int)hitType));
        }

        int SkillModel.CountCure(SkillFirer firer, FireBout bout)
        {
            return GetLua().CallFunc<int>(LuaName("CountCure"), firer, bout);
        }

        /// <summary>
        /// An entry counts while the skill level is at most its MaxLevel; list order is kept.
        /// </summary>
        IList<EffectModel> SkillModel.GetEffectModels(Skill skill, EffectModelOwner effectModelOwner)
        {
            var ret = new List<EffectModel>();
            if (effectInfoList != null)
            {
                foreach (var info in effectInfoList)
                {
                    // With MaxLevel 3, a skill at level 3 still gets the effect, and one at level
                    // 4 does not.
                    if (info.MaxLevel >= skill.Level)
                    {
                        // If the owner lacks an ID, the lookup throws KeyNotFoundException, which
                        // ends the whole list.
                        ret.Add(effectModelOwner.GetEffectModel(info.ID));
                    }
                }
            }
            return ret;
        }

        IList<SkillShakeModel> SkillModel.GetShakeModelList(Skill skill)
        {
            var ret = new List<SkillShakeModel>();
            // Either the ID list or the shared map may be missing, and a missing one gives an
            // empty result.
            if (shakeIDList != null && ShakeModelMap != null)
            {
                foreach (int id in shakeIDList)
                {
                    SkillShakeModel shake;
                    // IDs missing from the map are skipped. A repeated ID adds the same shake
                    // model again, and results follow the order of shakeIDList.
                    if (ShakeModelMap.TryGetValue(id, out shake))
                    {
                        ret.Add(shake);
                    }
                }
            }
            return ret;
        }
        #endregion
    }
}
