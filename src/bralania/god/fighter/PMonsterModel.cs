/*
 * Describes a monster fighter whose data lives in a Lua table, exposed through explicitly
 * implemented ItemModel and FighterModel members. The table comes from calling "GetModel_" plus
 * the item ID on luaModelList the first time any data is read, and is cached after that. Most
 * cost, head and equipment queries return null, zero or fixed values. Skill data is built lazily
 * by GetSkillInfoList, and HasSkillInfo and SelectSkillInList read the alias map it fills, so that
 * call must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralania.core;
using bralania.god.basal;
using bralania.god.mission;
using bralania.god.fighter;
using bralania.god.common;
using bralania.god.main;
using bralania.god.skill;

namespace bralania.god.fighter
{
    public class PMonsterModel : ItemModel,FighterModel
    {
        private int itemID;
        private string alias;

        private LuaObject luaModelList;
        private LuaObject luaModel;
        private Dictionary<bralania.god.basal.FighterQuality, bralania.god.package.EquipGroupModel> equipGroupModelMap;

        private List<FighterSkillInfo> skillInfoList;
        /// <summary>
        /// Null until GetSkillInfoList runs; keyed by skill alias.
        /// </summary>
        private Dictionary<string, FighterSkillInfo> skillInfoMap;

        public PMonsterModel(int itemID, string alias, LuaObject luaModelList)
        {
            this.itemID = itemID;
            this.alias = alias;
            this.luaModelList = luaModelList;
        }

        /// <summary>
        /// Casting to the interface lets the class call its own explicitly implemented members, as
        /// GetSkillModelList does.
        /// </summary>
        private FighterModel IThis { get { return this; } }

        FightAdept FighterModel.Adept
        {
            get
            {
                string strAdept = this.LuaModel.GetVar<string>("FightAdept");
                // The Lua string is turned into the enum by Enums.ToEnum; Gender and Quality are
                // read the same way.
                return Enums.ToEnum<FightAdept>(strAdept);
            }
        }

        string ItemModel.Alias
        {
            get { return this.alias; }
        }

        int FighterModel.AvatarHeight
        {
            get { return this.LuaModel.GetVar<int>("AvatarHeight"); }
        }

        string ItemModel.Desc
        {
            get { return this.LuaModel.GetVar<string>("Desc"); }
        }

        string FighterModel.FighterAudioName
        {
            // Monsters have no fighter audio, head aliases or soul stone here; these members
            // return null.
            get { return null; }
        }

        Gender FighterModel.Gender
        {
            get
            {
                string strGender = this.LuaModel.GetVar<string>("Gender");
                return Enums.ToEnum<Gender>(strGender);
            }
        }

        List<List<string>> FighterModel.HeadsAliasList
        {
            get { return null; }
        }

        int FighterModel.InitStar
        {
            get { return this.LuaModel.GetVar<int>("InitStar"); }
        }

        int ItemModel.ItemID
        {
            get { return this.itemID; }
        }

        GodItemType ItemModel.ItemType
        {
            // Item type and fighter type are both fixed to MONSTER rather than read from Lua.
            get { return GodItemType.MONSTER; }
        }

        int FighterModel.Level
        {
            get { return this.LuaModel.GetVar<int>("Level"); }
        }

        string ItemModel.Name
        {
            get { return this.LuaModel.GetVar<string>("Name"); }
        }

        FighterQuality FighterModel.Quality
        {
            get
            {
                string strQuality = this.LuaModel.GetVar<string>("Quality");
                return Enums.ToEnum<FighterQuality>(strQuality);
            }
        }

        string FighterModel.SoulStoneAlias
        {
            get { return null; }
        }

        FighterType FighterModel.Type
        {
            get { return FighterType.MONSTER; }
        }

        string FighterModel.GetAvatarID(FighterQuality quality)
        {
            // AvatarList is a flat Lua array that alternates quality name and avatar ID, so
            // entries are read in pairs.
            string[] avatarArray = this.LuaModel.GetVar<LuaInterface.LuaTable>("AvatarList").ToArray<string>();
            List<KeyValuePair<FighterQuality, string>> avatarPairList = new List<KeyValuePair<FighterQuality, string>>();
            for(int i=0; i<avatarArray.Length; i+=2)
            {
                FighterQuality q = Enums.ToEnum<FighterQuality>(avatarArray[i]);
                string avatar = avatarArray[i + 1];
                avatarPairList.Add(new KeyValuePair<FighterQuality, string>(q, avatar));
            }
            // Sorted by ascending enum value so the backward scan below finds the highest quality
            // not above the request.
            avatarPairList.Sort((a, b) => (int)(a.Key) - (int)(b.Key));
            int quali = (int)quality;
            // With pairs at enum values 1 and 3, asking for 2 returns the value-1 avatar and
            // asking for 3 or more returns the value-3 one.
            for (int i = avatarPairList.Count-1; i >= 0; --i)
            {
                if (quali >= (int)avatarPairList[i].Key)
                {
                    return avatarPairList[i].Value;
                }
            }
            // Reached only when the request is below every listed quality; the lowest-quality
            // avatar is used.
            return avatarPairList[0].Value;
        }

        bralania.god.package.EquipGroupModel FighterModel.GetEquipGroupModelByQuality(FighterQuality quality)
        {
            return null;
        }

        UnityEngine.Color FighterModel.GetFighterBgEffectColor()
        {
            return UnityEngine.Color.white;
        }

        UnityEngine.Color FighterModel.GetFighterLightEffectColor()
        {
            return UnityEngine.Color.white;
        }

        int FighterModel.GetFirstHeadItemID()
        {
            return 0;
        }

        FighterQuality FighterModel.GetFirstHeadOpenQuality()
        {
            return FighterQuality.WHITE;
        }

        DemandResult FighterModel.GetFirstRecruitGoodsCost()
        {
            return null;
        }

        DemandResult FighterModel.GetFirstRecruitResCost()
        {
            return null;
        }

        List<List<int>> FighterModel.GetHeadsItemIDList()
        {
            return null;
        }

        List<FighterQuality> FighterModel.GetHeadsOpenQualityList()
        {
            return null;
        }

        long FighterModel.GetMaxExp(int level)
        {
            return 0L;
        }

        List<DemandResult> FighterModel.GetRecruitCosts()
        {
            return null;
        }

        List<DemandResult> FighterModel.GetRecruitGoodsCosts()
        {
            return null;
        }

        List<DemandResult> FighterModel.GetRecruitResCosts()
        {
            return null;
        }

        List<FighterSkillInfo> FighterModel.GetSkillInfoList()
        {
            // Built once and cached, so later calls return the same list instance.
            if(this.skillInfoList == null)
            {
                this.skillInfoList = new List<FighterSkillInfo>();
                this.skillInfoMap = new Dictionary<string, FighterSkillInfo>();
                LuaInterface.LuaTable[] skillInfoTableArray = this.LuaModel.GetVar<LuaInterface.LuaTable>("SkillInfoList").ToArray<LuaInterface.LuaTable>();
                foreach(LuaInterface.LuaTable skillInfoTable in skillInfoTableArray)
                {
                    LuaObject skillInfoObj = LuaObject.Create(skillInfoTable);
                    FighterSkillInfo skillInfo = new FighterSkillInfo();
                    skillInfo.Alias = skillInfoObj.GetVar<string>("Alias");
                    skillInfo.Priority = skillInfoObj.GetVar<int>("Priority");
                    this.skillInfoList.Add(skillInfo);
                    // A repeated alias keeps both entries in the list, but the map holds the later
                    // one.
                    this.skillInfoMap[skillInfo.Alias] = skillInfo;
                }
                // Ascending priority: priorities 5, 1, 3 end up ordered 1, 3, 5.
                this.skillInfoList.Sort((a,b) => a.Priority - b.Priority);
            }
            return this.skillInfoList;
        }

        List<SkillModel> FighterModel.GetSkillModelList()
        {
            List<SkillModel> skillModelList = new List<SkillModel>();
            List<FighterSkillInfo> skillInfoList = this.IThis.GetSkillInfoList();
            if (skillInfoList != null)
            {
                foreach (FighterSkillInfo skillInfo in skillInfoList)
                {
                    // One skill model per info, in the list's priority order.
                    skillModelList.Add(skillInfo.GetSkillModel());
                }
            }
            return skillModelList;
        }

        int FighterModel.GetTopLevel(int playerLevel)
        {
            return 0;
        }

        List<DemandResult> FighterModel.GetUpgradeQualityCosts(Fighter fighter)
        {
            return null;
        }

        List<DemandResult> FighterModel.GetUpStarCosts(Fighter fighter)
        {
            return null;
        }

        List<DemandResult> FighterModel.GetUpStarGoodsCosts(Fighter fighter)
        {
            return null;
        }

        List<DemandResult> FighterModel.GetUpStarResCosts(Fighter fighter)
        {
            return null;
        }

        bralania.god.ware.WareArmStoreModel FighterModel.GetWareArmStoreModel()
        {
            return null;
        }

        bool FighterModel.HasSkillInfo(string alias)
        {
            // Depends on skillInfoMap having been filled by GetSkillInfoList.
            return this.skillInfoMap.ContainsKey(alias);
        }

        bool FighterModel.IsShowBloods()
        {
            string blood = this.LuaModel.GetVar<string>("ShowBloods");
            // Convert.ToBoolean accepts "True" or "False" in any case and gives false for a null
            // string; other text throws FormatException.
            return Convert.ToBoolean(blood);
        }

        T FighterModel.SelectSkillInList<T>(IList<T> skillList, int mp)
        {
            if (skillList.IsNullOrEmpty<T>())
            {
                return default(T);
            }
            int? maxPriority = null;
            T retSkill = default(T);
            // Skills below level 1, passive skills, skills costing more than mp and skills without
            // an entry in skillInfoMap are skipped. The highest priority among the rest wins, and
            // the first one seen wins a tie. With mp 10, skills costing 5, 12 and 3 at priorities
            // 2, 9 and 4 yield the third.
            foreach (T skill in skillList)
            {
                if (skill.Level < 1)
                {
                    continue;
                }
                if (mp < skill.Model.CostMP)
                {
                    continue;
                }
                if (skill.Model.Passive)
                {
                    continue;
                }

                FighterSkillInfo skillInfo;
                if (this.skillInfoMap.TryGetValue(skill.Model.Alias, out skillInfo))
                {
                    // The explicit null test is needed because comparing an int with a null int?
                    // is false, so the first candidate would never be taken.
                    if ((maxPriority == null) || (skillInfo.Priority > maxPriority))
                    {
                        maxPriority = skillInfo.Priority;
                        retSkill = skill;
                    }
                }
            }
            return retSkill;
        }

        private LuaObject LuaModel
        {
            get
            {
                // For item ID 2001 this calls "GetModel_2001"; the result is cached, so the Lua
                // function runs once per instance.
                if (this.luaModel == null)
                {
                    LuaInterface.LuaTable luaTable = this.luaModelList
                        .CallFunc<LuaInterface.LuaTable>("GetModel_" + this.itemID);
                    this.luaModel = LuaObject.Create(luaTable);
                }
                return this.luaModel;
            }
        }
    }
}
