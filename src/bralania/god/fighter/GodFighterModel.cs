/*
 * Holds one fighter template as read from config text and turns its raw strings and parallel lists
 * into typed answers for callers that see it as a FighterModel. Enum fields stay as names and are
 * parsed on each read through the explicit interface members. Cost aliases become DemandResult
 * lists that SelectGoods splits into goods and resources. Skill entries are built into
 * FighterSkillInfo objects once and cached. Subclasses supply Type, GetUpStarCosts and
 * GetUpgradeQualityCosts.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.package;
using bralania.god.skill;
using bralania.god.ware;

namespace bralania.god.fighter
{
    /// <summary>
    /// Fighter template read from config text (GeneralModelConfig, LordModelConfig, ...). Enum
    /// values arrive as their names; cost aliases and their amounts as parallel lists. Subclasses
    /// give the fighter type and the star and quality costs.
    /// </summary>
    public abstract class GodFighterModel : ItemModel, FighterModel
    {
        /// <summary>
        /// Filled on the first GetSkillInfoList call and reused afterwards, so later changes to the
        /// skill lists are not picked up.
        /// </summary>
        private List<FighterSkillInfo> skillInfoList;

        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }

        public GodItemType ItemType
        {
            // Derived from ItemID on every read, so it always follows the current ItemID.
            get { return GodItemTypes.ForItemID(this.ItemID); }
        }

        public abstract FighterType Type { get; }

        public int InitStar { get; set; }
        public int AvatarHeight { get; set; }
        public int Level { get; set; }
        public string SoulStoneAlias { get; set; }
        public string FighterAudioName { get; set; }
        public bool ShowBloods { get; set; }
        public string GrowthAlias { get; set; }
        public string WareArmStoreAlias { get; set; }

        /// <summary>
        /// Enum names: "MALE", "SHIELDS", "WHITE".
        /// </summary>
        public string Gender { get; set; }
        public string FightAdept { get; set; }
        public string Quality { get; set; }

        /// <summary>
        /// Pairs of quality name and avatar: quality, avatar, quality, avatar.
        /// </summary>
        public List<string> AvatarList { get; set; }

        /// <summary>
        /// Parallel by index: GetRecruitCosts reads RecruitCostNumList[i] for each alias, so the
        /// number list must be at least as long as the alias list. The up-star and quality alias
        /// lists are not read in this class.
        /// </summary>
        public List<string> RecruitCostAliasList { get; set; }
        public List<int> RecruitCostNumList { get; set; }
        public List<string> UpStarCostAliasList { get; set; }
        public List<string> UpgradeQualityCostAliasList { get; set; }

        /// <summary>
        /// Equipment groups by quality: EquipGroupQualityList[i] uses EquipGroupAliasList[i].
        /// </summary>
        public List<string> EquipGroupQualityList { get; set; }
        public List<string> EquipGroupAliasList { get; set; }

        /// <summary>
        /// Skills: alias, battle priority and the quality that unlocks each, by index.
        /// </summary>
        public List<string> SkillAliasList { get; set; }
        public List<int> SkillPriorityList { get; set; }
        public List<string> SkillQualityList { get; set; }

        public List<string> HeadsOpenQualityList { get; set; }
        public List<List<string>> HeadsAliasList { get; set; }

        /// <summary>
        /// Red, green, blue, alpha from 0 to 255.
        /// </summary>
        public List<float> BgEffectColor { get; set; }
        public List<float> LightEffectColor { get; set; }

        /// <summary>
        /// Explicit implementation, because the string property Gender already uses this name.
        /// Callers holding a FighterModel get the enum, while callers holding the class get the raw
        /// name; the name is parsed again on each read.
        /// </summary>
        Gender FighterModel.Gender
        {
            get { return Enums.ToEnum<Gender>(this.Gender); }
        }

        FightAdept FighterModel.Adept
        {
            get { return Enums.ToEnum<FightAdept>(this.FightAdept); }
        }

        FighterQuality FighterModel.Quality
        {
            get { return Enums.ToEnum<FighterQuality>(this.Quality); }
        }

        /// <summary>
        /// Each call looks up the GrowthModel named by GrowthAlias and asks it, so no growth data
        /// is kept here.
        /// </summary>
        public long GetMaxExp(int level)
        {
            return DomainUtil.ItemModelOwner.GetModel<GrowthModel>(this.GrowthAlias).GetMaxExp(level);
        }

        public int GetTopLevel(int playerLevel)
        {
            return DomainUtil.ItemModelOwner.GetModel<GrowthModel>(this.GrowthAlias).GetTopLevel(playerLevel);
        }

        /// <summary>
        /// The avatar of the highest listed quality not above the given one, else the lowest
        /// listed.
        /// </summary>
        public string GetAvatarID(FighterQuality quality = FighterQuality.WHITE)
        {
            // Example: with AvatarList ["WHITE","a","GREEN","g"] and quality GREEN, both entries
            // qualify and "g" wins because GREEN is higher. With ["GREEN","g"] and quality WHITE,
            // none qualifies, so the lowest listed entry, "g", is the fallback.
            string avatar = null;
            int best = int.MinValue;
            int lowest = int.MaxValue;
            string lowestAvatar = null;
            // The condition i + 1 < Count skips an unpaired trailing name. An empty list leaves
            // both candidates null, so the method returns null.
            for (int i = 0; i + 1 < this.AvatarList.Count; i += 2)
            {
                // Qualities are compared by their enum numbers, so the order of the FighterQuality
                // members decides which avatar is best.
                int q = (int)Enums.ToEnum<FighterQuality>(this.AvatarList[i]);
                if (q <= (int)quality && q > best)
                {
                    best = q;
                    avatar = this.AvatarList[i + 1];
                }
                if (q < lowest)
                {
                    lowest = q;
                    lowestAvatar = this.AvatarList[i + 1];
                }
            }
            return avatar ?? lowestAvatar;
        }

        //Demand
        public List<DemandResult> GetRecruitCosts()
        {
            // A null alias list gives an empty list, not null. Entries keep their config order.
            List<DemandResult> list = new List<DemandResult>();
            if (this.RecruitCostAliasList != null)
            {
                for (int i = 0; i < this.RecruitCostAliasList.Count; i++)
                {
                    list.Add(new DemandResult(this.RecruitCostAliasList[i], this.RecruitCostNumList[i]));
                }
            }
            return list;
        }

        public List<DemandResult> GetRecruitGoodsCosts()
        {
            // true keeps IsGoods entries and false keeps IsResource entries; a cost that is
            // neither appears in neither list.
            return SelectGoods(GetRecruitCosts(), true);
        }

        public DemandResult GetFirstRecruitGoodsCost()
        {
            // null when there is no goods cost, through First.
            return First(GetRecruitGoodsCosts());
        }

        public List<DemandResult> GetRecruitResCosts()
        {
            return SelectGoods(GetRecruitCosts(), false);
        }

        public DemandResult GetFirstRecruitResCost()
        {
            return First(GetRecruitResCosts());
        }

        /// <summary>
        /// Each subclass builds these costs from the fighter's current state; the Res and Goods
        /// variants below only filter its result.
        /// </summary>
        public abstract List<DemandResult> GetUpStarCosts(Fighter fighter);

        public List<DemandResult> GetUpStarResCosts(Fighter fighter)
        {
            return SelectGoods(GetUpStarCosts(fighter), false);
        }

        public List<DemandResult> GetUpStarGoodsCosts(Fighter fighter)
        {
            return SelectGoods(GetUpStarCosts(fighter), true);
        }

        public abstract List<DemandResult> GetUpgradeQualityCosts(Fighter fighter);

        //Package
        public EquipGroupModel GetEquipGroupModelByQuality(FighterQuality quality)
        {
            // The first index whose quality matches wins, and EquipGroupAliasList is read at that
            // same index. The result is null when the list is null or nothing matches.
            if (this.EquipGroupQualityList != null)
            {
                for (int i = 0; i < this.EquipGroupQualityList.Count; i++)
                {
                    if (Enums.ToEnum<FighterQuality>(this.EquipGroupQualityList[i]) == quality)
                    {
                        return DomainUtil.ItemModelOwner.GetModel<EquipGroupModel>(this.EquipGroupAliasList[i]);
                    }
                }
            }
            return null;
        }

        public List<SkillModel> GetSkillModelList()
        {
            List<SkillModel> list = new List<SkillModel>();
            // The models come in SkillAliasList order, each looked up again on every call.
            foreach (FighterSkillInfo info in GetSkillInfoList())
            {
                list.Add(info.GetSkillModel());
            }
            return list;
        }

        public List<FighterSkillInfo> GetSkillInfoList()
        {
            if (this.skillInfoList == null)
            {
                this.skillInfoList = new List<FighterSkillInfo>();
                if (this.SkillAliasList != null)
                {
                    for (int i = 0; i < this.SkillAliasList.Count; i++)
                    {
                        FighterSkillInfo info = new FighterSkillInfo();
                        info.Alias = this.SkillAliasList[i];
                        // Without a priority list every skill gets 0, and without a quality list
                        // every skill unlocks at WHITE. A list shorter than SkillAliasList throws
                        // when indexed.
                        info.Priority = this.SkillPriorityList != null ? this.SkillPriorityList[i] : 0;
                        info.Quality = this.SkillQualityList != null
                            ? Enums.ToEnum<FighterQuality>(this.SkillQualityList[i]) : FighterQuality.WHITE;
                        this.skillInfoList.Add(info);
                    }
                }
            }
            return this.skillInfoList;
        }

        public bool HasSkillInfo(string alias)
        {
            foreach (FighterSkillInfo info in GetSkillInfoList())
            {
                if (info.Alias == alias)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The usable skill of highest priority: learnt, affordable with mp and not passive; the
        /// first one wins a tie. default(T) when none is usable.
        /// </summary>
        public T SelectSkillInList<T>(IList<T> skillList, int mp) where T : class, Skill
        {
            // Returns null when the list is null or no skill qualifies, since T is a class.
            T retSkill = default(T);
            int maxPriority = int.MinValue;
            if (skillList == null)
            {
                return retSkill;
            }
            foreach (T skill in skillList)
            {
                // Level below 1 counts as not learnt. A skill costing more MP than mp, or one
                // marked passive, is skipped before its priority is checked.
                if (skill.Level < 1 || mp < skill.Model.CostMP || skill.Model.Passive)
                {
                    continue;
                }
                foreach (FighterSkillInfo info in GetSkillInfoList())
                {
                    // The strict > keeps the earlier skill on a tie. Example: A and B both have
                    // priority 5, so A stays. A skill whose alias has no FighterSkillInfo is never
                    // picked. Because maxPriority starts at int.MinValue, even negative priorities
                    // can win.
                    if (info.Alias == skill.Model.Alias && info.Priority > maxPriority)
                    {
                        maxPriority = info.Priority;
                        retSkill = skill;
                    }
                }
            }
            return retSkill;
        }

        public List<FighterQuality> GetHeadsOpenQualityList()
        {
            List<FighterQuality> list = new List<FighterQuality>();
            if (this.HeadsOpenQualityList != null)
            {
                foreach (string quality in this.HeadsOpenQualityList)
                {
                    // The names are parsed in config order; a null list gives an empty result.
                    list.Add(Enums.ToEnum<FighterQuality>(quality));
                }
            }
            return list;
        }

        public List<List<int>> GetHeadsItemIDList()
        {
            List<List<int>> list = new List<List<int>>();
            if (this.HeadsAliasList != null)
            {
                foreach (List<string> aliasList in this.HeadsAliasList)
                {
                    List<int> idList = new List<int>();
                    foreach (string alias in aliasList)
                    {
                        // This untyped lookup takes any item model's ItemID. Each inner alias list
                        // becomes one inner ID list, so the grouping is kept.
                        idList.Add(DomainUtil.ItemModelOwner.GetModel(alias).ItemID);
                    }
                    list.Add(idList);
                }
            }
            return list;
        }

        public FighterQuality GetFirstHeadOpenQuality()
        {
            // Indexing an empty list throws ArgumentOutOfRangeException, so the template must list
            // at least one open quality.
            return GetHeadsOpenQualityList()[0];
        }

        public int GetFirstHeadItemID()
        {
            // Takes the first ID of the first group; it throws the same way when there are no
            // groups or the first group is empty.
            return GetHeadsItemIDList()[0][0];
        }

        public WareArmStoreModel GetWareArmStoreModel()
        {
            // A null or empty alias skips the lookup and gives null.
            if (string.IsNullOrEmpty(this.WareArmStoreAlias))
            {
                return null;
            }
            return DomainUtil.ItemModelOwner.GetModel<WareArmStoreModel>(this.WareArmStoreAlias);
        }

        public bool IsShowBloods()
        {
            return this.ShowBloods;
        }

        public Color GetFighterBgEffectColor()
        {
            return ToColor(this.BgEffectColor);
        }

        public Color GetFighterLightEffectColor()
        {
            return ToColor(this.LightEffectColor);
        }

        /// <summary>
        /// The config gives 0-255 components (FighterCallTipsUIController divides by 255); a
        /// missing alpha is opaque.
        /// </summary>
        private static Color ToColor(List<float> rgba)
        {
            // The components are passed unscaled, so [255, 128, 0] becomes Color(255, 128, 0,
            // 255). At least three entries are needed or indexing throws.
            return new Color(rgba[0], rgba[1], rgba[2], rgba.Count > 3 ? rgba[3] : 255f);
        }

        private static List<DemandResult> SelectGoods(List<DemandResult> costs, bool goods)
        {
            List<DemandResult> list = new List<DemandResult>();
            if (costs != null)
            {
                foreach (DemandResult cost in costs)
                {
                    if (goods ? cost.IsGoods() : cost.IsResource())
                    {
                        list.Add(cost);
                    }
                }
            }
            return list;
        }

        private static DemandResult First(List<DemandResult> list)
        {
            // null for an empty list, so callers of the GetFirst methods must check for null.
            return list.Count > 0 ? list[0] : null;
        }
    }
}
