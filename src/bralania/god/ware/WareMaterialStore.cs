/*
 * Holds the selection of material goods (item ID to count) for feeding a ware, and turns it into
 * previews and limits for two growth tracks: star upgrade, driven by each goods' ware star exp,
 * and enchanting, driven by its ware magic exp. SetMaterial fills the shared map. The preview
 * methods add the selection's total exp to the ware's current exp and roll it over thresholds read
 * from WareModel. The Check methods cap how many of one item may be picked before a track is full,
 * and they raise the full or unfull events. GetCostGoodsListDTO packs the non-zero counts into one
 * reused request object.
 */
using dto;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.package;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 信物的生长值材料
/// </summary>
namespace bralania.god.ware
{
    class WareMaterialStore
    {
        /// <summary>
        /// Maps item ID to selected count. A key stays in the map with a count of 0 after
        /// SetMaterial(id, 0) until ClearAllGoods runs, and every exp sum below iterates all keys,
        /// including those.
        /// </summary>
        Dictionary<int, int> materialNumMap;

        public WareMaterialStore()
        {
            materialNumMap = new Dictionary<int, int>();
            costGoodsListDTO = new CostGoodsListDTO();
            costGoodsListDTO.goodsList = new List<CostGoodsDTO>();
        }

        /// <summary>
        /// 获取升级后的信物的生长值
        /// </summary>
        /// <param name="nowExp"></param>
        /// <returns></returns>
        public long GetUpdateStarPreviewExp(long nowExp)
        {
            // Adds the current exp to the selection's total star exp from
            // GetMaterialUpgradeStarExp. Nothing is capped here, so the result may exceed any
            // threshold.
            return GetMaterialUpgradeStarExp() + nowExp;
        }

        /// <summary>
        /// Rolls the previewed exp over successive star thresholds to find the star and bar the
        /// selection would reach. Example: star 3, StarExp 80, MaxStarExp 100 and a selection worth
        /// 150 give 230. That passes 100 once, leaving star 4 with 130 out of
        /// GetNextMaxStarLevelExp(4).
        /// </summary>
        public void GetUpdateStarPreviewExpInfo(FighterWare fighterWare,out long currExp,out long maxExp,out int currStarLevel)
        {
            currStarLevel = fighterWare.Ware.Star;
            currExp = this.GetUpdateStarPreviewExp(fighterWare.Ware.StarExp);
            maxExp = fighterWare.Ware.MaxStarExp;
            // The test is strictly greater, so exp exactly equal to the threshold stays at the
            // current star with a full bar instead of rolling over to 0.
            while (currExp - maxExp > 0)
            {
                currExp = currExp - maxExp;
                currStarLevel = currStarLevel + 1;
                // The next threshold comes from the ware's Lua function, keyed by the star just
                // reached.
                maxExp = fighterWare.WareModel.GetNextMaxStarLevelExp(currStarLevel);
                if (IsMaxStar(currStarLevel))
                {
                    // On reaching star 5 the leftover is discarded and both values become the star
                    // 4 threshold, so the preview shows a full bar at the cap.
                    currExp = (maxExp = fighterWare.WareModel.GetNextMaxStarLevelExp(currStarLevel - 1));
                    break;
                }
            }
        }
        /// <summary>
        /// The cap is fixed at 5 here and does not read Ware.MaxStar, which
        /// CheckUpgradeStarMatrialNum uses.
        /// </summary>
        private bool IsMaxStar(int star)
        {
            return star >= 5;
        }

        /// <summary>
        /// Works out how many of the item in info can be taken, up to selectNum, before star growth
        /// fills up to the ware's MaxStar. finialSelectNum is the first count that fills it. If no
        /// count does, it is selectNum, and it is 0 when selectNum is below 1.
        /// </summary>
        public void CheckUpgradeStarMatrialNum(int selectNum,WareBatchSelectInfo info, out bool isFull, out int finialSelectNum)
        {
            isFull = false;
            WareModel model = info.FighterWare.WareModel;
            int nowStar = info.FighterWare.Ware.Star;
            int maxStar = info.FighterWare.Ware.MaxStar;
            long materialExpCost = 0L;
            long hasExp = info.FighterWare.Ware.StarExp;
            int itemID = info.Goods.ItemID;
            // Exp already counted toward the goal: the ware's current StarExp plus every other
            // selected item. This item is left out so that its count can be varied below.
            long anotherMaterialExp = GetAnotherUpgradeStarMaterialExp(itemID, hasExp);
            // The goal is the sum of the thresholds from the current star up to, but not
            // including, MaxStar. For star 3 of 5 that is threshold(3) + threshold(4). Current exp
            // is counted on the other side, through hasExp.
            for (int i = nowStar; i < maxStar; i++)
            {
                materialExpCost += model.GetNextMaxStarLevelExp(i);
            }


            long tempExp = 0L;
            // Unfull is raised first on every call, so listeners get the reset state even when the
            // loop later raises full.
            WareEventsEX.GetWareEvents(God.Context).onExpUnFull.Trigger(this, null);
            int lastNum = 0;
            // A linear search for the smallest count that reaches the goal. Example: goal 500,
            // other exp 300 and 60 per item give 360, 420 and 480 for counts 1 to 3, and 540 for
            // count 4. A request for 10 is therefore cut to 4, with isFull true.
            for (int i = 1; i <= selectNum; i++)
            {
                tempExp = i * info.Goods.GetWareStarExp();
                lastNum = i;
                if (tempExp + anotherMaterialExp >= materialExpCost)
                {
                    WareEventsEX.GetWareEvents(God.Context).onExpHasFull.Trigger(this, null);
                    isFull = true;
                    break;
                }
            }
            finialSelectNum = lastNum;
        }


        /// <summary>
        /// The running total is kept in an int and is widened to long only when hasExp is added.
        /// </summary>
        long GetAnotherUpgradeStarMaterialExp(int itemID,long hasExp)
        {
            int anotherMaterialExp = 0;
            foreach(int key in materialNumMap.Keys)
            {
                if(key == itemID)
                {
                    continue;
                }
                else
                {
                    anotherMaterialExp = anotherMaterialExp + materialNumMap[key] * GetOwner().GetGoodsByID(key).GetWareStarExp();
                }
            }
            return anotherMaterialExp + hasExp;
        }

        public long GetEnchantingPreviewExp(long nowExp)
        {
            return GetMaterialEnchantingExp() + nowExp;
        }

        /// <summary>
        /// The enchanting counterpart of the star preview. It rolls exp over quality thresholds but
        /// also stops at the first quality whose required player level is above the player's
        /// current level.
        /// </summary>
        public void GetEnchantingPreviewExpInfo(FighterWare fighterWare,out long currExp,out long maxExp,out int currQuality)
        {
            currQuality = fighterWare.Ware.QualityID;
            currExp = GetEnchantingPreviewExp(fighterWare.Ware.QltyExp);
            maxExp = fighterWare.Ware.MaxQltyExp;
            WareModel model = fighterWare.WareModel;
            int fighterLevel = DomainUtil.Player.Level;
            while(currExp - maxExp > 0)
            {
                currExp = currExp - maxExp;
                currQuality = currQuality + 1;
                // Once the new quality reaches 15, the threshold is read at the ware's stored
                // quality minus one instead of at the new quality.
                maxExp = fighterWare.WareModel.GetNextMaxQualityExp(IsMaxMagicLevel(currQuality)? fighterWare.Ware.QualityID-1 : currQuality);
                // Limit levels come from WareModel's quality map, so the quality reached must be
                // listed in its WareQualityList, or the dictionary lookup throws.
                int limitLv = model.GetQualityLimitLv((FighterQuality)currQuality);
                if (fighterLevel< limitLv)
                {
                    // When the level gate applies, the preview drops back to the last allowed
                    // quality and shows its threshold as a full bar. Example: quality 5 rolling to
                    // 6, whose limit level is 40, with player level 35 ends at quality 5 with
                    // currExp equal to maxExp.
                    currQuality = currQuality - 1;
                    currExp = maxExp = fighterWare.WareModel.GetNextMaxQualityExp(currQuality);
                    break;
                }
                if(currExp < 0)
                {
                    break;
                }
            }
            // Any quality past 15 is reported as 15.
            currQuality = IsMaxMagicLevel(currQuality) ? 15 : currQuality;
        }

        private bool IsMaxMagicLevel(int currQuality)
        {
            return currQuality >= 15;
        }

        /// <summary>
        /// Works like CheckUpgradeStarMatrialNum but for enchanting exp. The goal only spans the
        /// qualities the player's level currently allows, and reaching it also opens a tip that
        /// names the required level.
        /// </summary>
        public void CheckEnchantingMaterialNum(int selectNum,WareBatchSelectInfo info, out bool isFull,out int finialSelectNum)
        {
            isFull = false;
            int fighterLevel = DomainUtil.Player.Level;
            WareModel model = info.FighterWare.WareModel;
            int nowQuality = info.FighterWare.Ware.QualityID;
            int limitLv = model.GetQualityLimitLv((FighterQuality)nowQuality);
            long materialExpCost = 0L;
            long hasExp = info.FighterWare.Ware.QltyExp;
            int itemID = info.Goods.ItemID;
            long anotherMaterialExp = GetAnotherEnchantingMaterialExp(itemID, hasExp);

            // Sums thresholds from the current quality up to 14 and stops at the first quality
            // whose limit level is above the player's. limitLv is left holding that blocking
            // level, or the level of the last quality checked when none blocks.
            for (int i = nowQuality; i < 15; i++)
            {
                limitLv = model.GetQualityLimitLv((FighterQuality)i);
                if (fighterLevel < limitLv)
                {
                    break;
                }
                materialExpCost += model.GetNextMaxQualityExp(i);
            }

            long tempExp = 0L;
            WareEventsEX.GetWareEvents(God.Context).onExpUnFull.Trigger(this, null);
            int lastNum = 0;
            for (int i = 1; i <= selectNum; i++)
            {
                tempExp = i * info.Goods.GetWareMagicExp();
                lastNum = i;
                if (tempExp + anotherMaterialExp >= materialExpCost)
                {
                    // The tip says the ware can advance again once the character reaches level
                    // limitLv. It is shown whenever the goal is reached, whichever way the sum
                    // above ended.
                    string temp = string.Format("角色达到{0}级后神器可再次进阶", limitLv);
                    MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(temp, 1.5f));
                    WareEventsEX.GetWareEvents(God.Context).onExpHasFull.Trigger(this, null);
                    isFull = true;
                    break;
                }
            }
            finialSelectNum = lastNum;
        }



        long GetAnotherEnchantingMaterialExp(int itemID, long hasExp)
        {
            int anotherMaterialExp = 0;
            foreach (int key in materialNumMap.Keys)
            {
                if (key == itemID)
                {
                    continue;
                }
                else
                {
                    anotherMaterialExp = anotherMaterialExp + materialNumMap[key] * GetOwner().GetGoodsByID(key).GetWareMagicExp();
                }
            }
            return anotherMaterialExp + hasExp;
        }

        /// <summary>
        /// The single instance returned by GetCostGoodsListDTO. Its goodsList is cleared and
        /// refilled on each call, so a list obtained earlier changes whenever the method runs
        /// again, including from inside the HasHigh checks.
        /// </summary>
        CostGoodsListDTO costGoodsListDTO;

        /// <summary>
        /// 材料
        /// </summary>
        /// <returns></returns>
        public CostGoodsListDTO GetCostGoodsListDTO()
        {
            // Only entries with a positive count are sent; zero counts left in the map are
            // skipped.
            costGoodsListDTO.goodsList.Clear();
            foreach (int itemId in materialNumMap.Keys)
            {
                if (materialNumMap[itemId] > 0)
                {
                    CostGoodsDTO temp = new CostGoodsDTO();
                    temp.goodsItemID = itemId;
                    temp.number = materialNumMap[itemId];
                    costGoodsListDTO.goodsList.Add(temp);
                }
            }
            return costGoodsListDTO;
        }

        /// <summary>
        /// 所有材料的生长值
        /// </summary>
        /// <returns></returns>
        public int GetMaterialEnchantingExp()
        {
            // Zero-count keys add nothing, but each still triggers a goods lookup.
            int mat = 0;
            foreach (int itemId in materialNumMap.Keys)
            {
                mat = mat + materialNumMap[itemId] * GetOwner().GetGoodsByID(itemId).GetWareMagicExp();
            }
            return mat;
        }

        public int GetMaterialUpgradeStarExp()
        {
            int mat = 0;
            foreach (int itemId in materialNumMap.Keys)
            {
                mat = mat + materialNumMap[itemId] * GetOwner().GetGoodsByID(itemId).GetWareStarExp();
            }
            return mat;
        }

        /// <summary>
        /// Overwrites rather than adds, so setting an item twice keeps the last count.
        /// </summary>
        public void SetMaterial(int itemID, int num)
        {
            if (materialNumMap.ContainsKey(itemID))
            {
                materialNumMap[itemID] = num;
            }
            else
            {
                materialNumMap.Add(itemID, num);
            }
        }

        public bool HasMaterial(int itemID)
        {
            // ContainsKey is checked first because GetMaterialNum indexes the map directly and
            // throws KeyNotFoundException for an unknown ID.
            return materialNumMap.ContainsKey(itemID)&& GetMaterialNum(itemID)>0;
        }

        public int GetMaterialNum(int itemID)
        {
            return materialNumMap[itemID];
        }

        /// <summary>
        /// True when any positive-count selection is WARE goods of quality 4 or above. It rebuilds
        /// the shared cost list as a side effect.
        /// </summary>
        public bool HasHighUpgradeStarMatrial()
        {
            foreach (CostGoodsDTO costGood in GetCostGoodsListDTO().goodsList)
            {
                GoodsModel goodModel = GetModel(costGood.goodsItemID);
                if (goodModel.GetGoodsType().Equals(GoodsType.WARE))
                {
                    int quality = (int)goodModel.GetQuality();
                    if (quality >= 4)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The same test as HasHighUpgradeStarMatrial, but it looks for EQUIP goods of quality 4 or
        /// above.
        /// </summary>
        public bool HasHighEnchantingMatrial()
        {
            foreach (CostGoodsDTO costGood in GetCostGoodsListDTO().goodsList)
            {
                GoodsModel goodModel = GetModel(costGood.goodsItemID);
                if (goodModel.GetGoodsType().Equals(GoodsType.EQUIP))
                {
                    int quality = (int)goodModel.GetQuality();
                    if (quality >= 4)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private GoodsModel GetModel(int itemID)
        {
            return DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
        }

        /// <summary>
        /// Empties the selection only. The reused cost list keeps its old entries until
        /// GetCostGoodsListDTO is next called.
        /// </summary>
        public void ClearAllGoods()
        {
            materialNumMap.Clear();
        }

        GoodsOwner GetOwner()
        {
            return DomainUtil.GoodsOwner;
        }
    }

}
