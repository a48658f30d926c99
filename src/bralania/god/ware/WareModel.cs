/*
 * Configuration model for one ware item. Its list properties are filled from data and turned into
 * lookups on first use. Parallel lists are paired by index: star levels with goods IDs, quality
 * names with limit levels, ability names with values, and get-way types with values. Each
 * resulting map or list is cached in a field after it is first built, so later changes to the
 * source lists are not seen. Growth thresholds and coin or diamond costs are not stored here; they
 * come from Lua functions named after the ware's ItemID, in one shared WareGrowthModel object.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.package;
using System.Collections.Generic;

namespace bralania.god.ware
{
    public class WareModel:ItemModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.WARE; }
        }

        public string Name { get; set; }

        public string Desc { get { return Name; } }

        public string WareType { get; set; }
        public WareType GetWareType()
        {
            // Parses the WareType string into the enum on every call.
            return Enums.ToEnum<WareType>(WareType);
        }

        public List<int> WareStarLevelList { get; set; }

        /// <summary>
        /// Returns the first configured goods ID, or 0 when the list is empty. The get-way setup
        /// below uses it as the ware's base goods.
        /// </summary>
        public int GetWareOneStarLevelGoodsID()
        {
            if(WareStarLevelGoodsIDs.Count > 0)
            {
                return WareStarLevelGoodsIDs[0];
            }
            return 0;
        }

        public List<int> WareStarLevelGoodsIDs { get; set; }
        public List<string> OneStarWareAbilityNameList { get; set; }
        public List<int> OneStarWareAbilityValueList { get; set; }
        public List<string> GetWayTypeList { get; set; }
        public List<string> GetWayValueList { get; set; }
        public List<string> WareUpgradeStarGoodsAlias { get; set; }
        private List<FighterQuality> wareQualityList;
        /// <summary>
        /// Write-only. Each assignment replaces the parsed FighterQuality list, which is read back
        /// through GetWareQualityList.
        /// </summary>
        public List<string> WareQualityList
        {
            set
            {
                wareQualityList = new List<FighterQuality>();
                foreach (string quality in value)
                {
                    wareQualityList.Add(Enums.ToEnum<FighterQuality>(quality));
                }
            }
        }

        /// <summary>
        /// Returns null until WareQualityList has been assigned.
        /// </summary>
        public List<FighterQuality> GetWareQualityList()
        {
            return wareQualityList;
        }

        public List<int> WareQualityLimitLvList { get; set; }
        Dictionary<FighterQuality, int> wareQualityLimitLvMap;
        /// <summary>
        /// Builds the quality-to-level map on the first call by pairing wareQualityList and
        /// WareQualityLimitLvList index by index. WareQualityList must be assigned first, and the
        /// limit list must be at least as long. A repeated quality keeps its last level, and a
        /// quality that is not listed throws KeyNotFoundException.
        /// </summary>
        public int GetQualityLimitLv(FighterQuality quality)
        {
            if (wareQualityLimitLvMap == null)
            {
                wareQualityLimitLvMap = new Dictionary<FighterQuality, int>();
                for (int i = wareQualityList.Count, temp = 0; temp < i; temp++)
                {
                    wareQualityLimitLvMap[wareQualityList[temp]] = WareQualityLimitLvList[temp];
                }
            }
            return wareQualityLimitLvMap[quality];
        }
        Dictionary<int, int> wareGoodsIDMap;
        /// <summary>
        /// 获取信物对应道具的信息
        /// </summary>
        /// <param name="starNum"></param>
        /// <returns></returns>
        public int GetWareGoodsID(int starNum)
        {
            if (wareGoodsIDMap == null)
            {
                wareGoodsIDMap = new Dictionary<int, int>();
                for (int i = 0; i < WareStarLevelList.Count; i++)
                {
                    wareGoodsIDMap[WareStarLevelList[i]] = WareStarLevelGoodsIDs[i];
                }
            }
            return wareGoodsIDMap[starNum];
        }
        /// <summary>
        /// 获取信物对应道具的信息
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, int> GetWareGoodsIDMap()
        {
            if (wareGoodsIDMap == null)
            {
                wareGoodsIDMap = new Dictionary<int, int>();
                for (int i = 0; i < WareStarLevelList.Count; i++)
                {
                    wareGoodsIDMap[WareStarLevelList[i]] = WareStarLevelGoodsIDs[i];
                }
            }
            return wareGoodsIDMap;
        }

        List<Ability> abilityList;
        /// <summary>
        /// Pairs each ability name, parsed to FightAbility, with the value at the same index; the
        /// list is cached after the first call.
        /// </summary>
        public List<Ability> GetOneStarWareAbilityList()
        {
            if (abilityList == null)
            {
               
                abilityList = new List<Ability>();
                for (int i = 0; i < OneStarWareAbilityNameList.Count; i++)
                {
                    abilityList.Add(Ability.Create(Enums.ToEnum<FightAbility>(OneStarWareAbilityNameList[i]), OneStarWareAbilityValueList[i]));
                }
            }
            return abilityList;
        }

        List<GetWay> wareGetWayList;
        /// <summary>
        /// SetWareGetWay fills both caches together. The flat list keeps configuration order, and
        /// the map groups the same GetWay objects by type.
        /// </summary>
        Dictionary<WareGetWay, List<GetWay>> wareGetWayMap;
        /// <summary>
        /// Throws KeyNotFoundException when no configured get-way has this type.
        /// </summary>
        public List<GetWay> GetWareGetWayList(WareGetWay type)
        {
            SetWareGetWay();
            return wareGetWayMap[type];
        }

        public List<GetWay> GetWareGetWayList()
        {
            SetWareGetWay();
            return wareGetWayList;
        }

        /// <summary>
        /// Runs once, guarded by wareGetWayList being null; every later call returns immediately.
        /// </summary>
        private void SetWareGetWay()
        {
            if (wareGetWayList == null)
            {
                wareGetWayList = new List<GetWay>();
                if(wareGetWayMap == null)
                { 
                wareGetWayMap = new Dictionary<WareGetWay, List<GetWay>>();
                }
                for (int i = 0; i < GetWayTypeList.Count; i++)
                {
                    WareGetWay type = Enums.ToEnum<WareGetWay>(GetWayTypeList[i]);
                    GetWay getWay = new GetWay();
                    getWay.WareGetWay = type;
                    getWay.Value = GetWayValueList[i];
                    // A chip way records the chip consumed by the base goods' first composite cost
                    // and the goods that chip composes into. When that cost is null, both IDs stay
                    // at their defaults.
                    if (type == WareGetWay.CHIP)
                    {
                        if (GetGoodsModel(GetWareOneStarLevelGoodsID()).GetFirstCompositedGoodsCost() != null)
                        {
                            getWay.ChipGoodsItemID = GetGoodsModel(GetWareOneStarLevelGoodsID()).GetFirstCompositedGoodsCost().GetItemID();
                            getWay.CompositedGoodsItemID = GetGoodsModel(getWay.ChipGoodsItemID).GetFirstCompositeModel().ItemID;
                        }
                    }
                    else if (type == WareGetWay.EXPEDITION)
                    {
                        // An expedition way points straight at the base goods.
                        getWay.CompositedGoodsItemID = GetWareOneStarLevelGoodsID();
                    }
                    List<GetWay> getWayList;
                    if (wareGetWayMap.ContainsKey(type))
                    {
                        getWayList = wareGetWayMap[type];
                    }
                    else
                    {
                        getWayList = new List<GetWay>();
                    }
                    getWayList.Add(getWay);
                    // Needed only for a new list; for an existing type it stores the same list
                    // again.
                    wareGetWayMap[type] = getWayList;
                    wareGetWayList.Add(getWay);
                }
            }
        }
        #region lua

        /// <summary>
        /// 强化花费的金币
        /// </summary>
        /// <param name="strengthLevel"></param>
        /// <returns></returns>
        public long GetStrengthenCost(int strengthLevel)
        {
            // Each Lua call goes to a function whose name ends with this ware's ItemID; for
            // example, ItemID 1001 calls GetStrengthenCost_1001. Each ware therefore resolves to
            // its own function.
            return GetLua().CallFunc<long>("GetStrengthenCost_" + this.ItemID, strengthLevel);
        }

        /// <summary>
        /// 升星花费的金币
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public long GetUpgradeStarCost(int exp)
        {
            return GetLua().CallFunc<long>("GetUpgradeStarCost_" + this.ItemID, exp);
        }
        /// <summary>
        /// 升星花费的钻石
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public long GetUpgradeStarDiamondCost(int exp)
        {
            return GetLua().CallFunc<long>("GetUpgradeStarDiamondCost_" + this.ItemID, exp);
        }
        /// <summary>
        /// 附魔花费的金币
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public long GetEnchantingCoinCost(int exp)
        {
            return GetLua().CallFunc<long>("GetEnchantingCoinCost_" + this.ItemID, exp);
        }

        /// <summary>
        /// 附魔花费的钻石
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public long GetEnchantingDiamondCost(int exp)
        {
            return GetLua().CallFunc<long>("GetEnchantingDiamondCost_" + this.ItemID, exp);
        }
        /// <summary>
        /// 下一阶神器的生长值
        /// </summary>
        /// <param name="magicalLevel"></param>
        /// <returns></returns>
        public long GetNextMaxQualityExp(int magicalLevel)
        {
            return GetLua().CallFunc<long>("GetNextMaxQualityExp_" + this.ItemID, magicalLevel);
        }

        /// <summary>
        /// 信物下一星级的生长值
        /// </summary>
        /// <param name="star"></param>
        /// <returns></returns>
        public long GetNextMaxStarLevelExp(int star)
        {
            // WareMaterialStore uses this as the exp bar of the given star and sums it across
            // stars to get the total needed for the top star.
            return GetLua().CallFunc<long>("GetNextMaxStarLevelExp_" + this.ItemID, star);
        }

        /// <summary>
        /// Static, so one Lua object serves every WareModel; it is loaded on the first call from
        /// any instance.
        /// </summary>
        static LuaObject lua;

        private static LuaObject GetLua()
        {
            if (lua == null)
            {
                LuaClass luaClass = LuaManager.Ins.LoadLuaClass("WareGrowthModel");
                lua = luaClass.NewObject();
            }
            return lua;
        }



        #endregion
        GoodsOwner GetGoodsOwner()
        {
            return God.GetDomain<GoodsOwner>();
        }

        GoodsModel GetGoodsModel(int itemID)
        {
            // Resolves goods models through the ItemModelOwner domain on each call, with no
            // caching.
            return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID);
        }
    }
}
