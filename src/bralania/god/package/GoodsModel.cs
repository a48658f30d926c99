/*
 * Goods template mapped from config text. Its methods turn the stored alias and number lists into
 * models and DemandResult costs, building fresh lists on each call. Composite checks run in two
 * directions: the composited costs say what makes this goods, and the composite aliases say what
 * this goods helps to make. Goods stacks call GetFirstCompositeModel and SatisfyComposited to rank
 * what can be crafted now.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.fighter;

namespace bralania.god.package
{
    /// <summary>
    /// Config template of a goods item (props, equipment, chips, soul stones, wares), read from
    /// GoodsModelConfig. Cost aliases and their amounts arrive as parallel lists.
    /// </summary>
    public class GoodsModel : ItemModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string UsedDesc { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.GOODS; }
        }

        /// <summary>
        /// The GoodsType name, for example "EQUIP_CHIP".
        /// </summary>
        public string GoodsType { get; set; }

        /// <summary>
        /// The Quality name, for example "GREEN".
        /// </summary>
        public string Quality { get; set; }

        public int SellPrice { get; set; }
        public int OverlapNumber { get; set; }
        public int UseLevel { get; set; }
        public int WareStar { get; set; }
        public int WareStarExp { get; set; }
        public int WareMagicExp { get; set; }
        public int FighterExpNum { get; set; }
        //使用物品的动作
        public int UseActionID { get; set; }

        //合成本物品的消耗
        public List<string> CompositedCostAliasList { get; set; }
        /// <summary>
        /// Paired by index with CompositedCostAliasList.
        /// </summary>
        public List<int> CompositedCostNumList { get; set; }
        //本物品可合成的物品
        public List<string> CompositeAliasList { get; set; }
        //购买消耗
        public List<string> BuyCostAliasList { get; set; }
        public List<int> BuyCostNumList { get; set; }
        //可装备本物品的武将
        public List<string> FighterAliasHashList { get; set; }
        //详情中的武将及其品质
        public List<string> FighterAliasList { get; set; }
        /// <summary>
        /// GetFighterQualityList reads this list on its own, separately from FighterAliasList.
        /// </summary>
        public List<string> FighterQualityList { get; set; }
        //掉落关卡
        public List<string> CampaignLevelsAliasList { get; set; }
        //获取途径，没有时为空表
        private List<GainWay> gainWayList;
        public List<GainWay> GainWayList
        {
            // A missing list reads as a new empty list each time, so adding to the returned list
            // when none was set stores nothing.
            get { return this.gainWayList ?? new List<GainWay>(); }
            set { this.gainWayList = value; }
        }

        public GoodsType GetGoodsType()
        {
            return Enums.ToEnum<GoodsType>(this.GoodsType);
        }

        public Quality GetQuality()
        {
            return Enums.ToEnum<Quality>(this.Quality);
        }

        public bool CanBeSold()
        {
            // A zero or negative price means the goods cannot be sold.
            return this.SellPrice > 0;
        }

        /// <summary>
        /// True when this goods is made from other items.
        /// </summary>
        public bool CanBeComposited()
        {
            // Builds the whole cost list just to count it, so it is true for any configured cost,
            // whether goods or resource.
            return GetCompositedCosts().Count > 0;
        }

        /// <summary>
        /// True when every cost of making this goods is held now.
        /// </summary>
        public bool SatisfyComposited()
        {
            List<DemandResult> costs = GetCompositedCosts();
            // An item with no recipe is never satisfiable, even though a loop over no costs would
            // pass.
            if (costs.Count == 0)
            {
                return false;
            }
            foreach (DemandResult cost in costs)
            {
                // Stops at the first cost that is not held; what counts as held is decided by
                // DemandResult.IsSatisfy.
                if (!cost.IsSatisfy())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when this goods is a material of another item.
        /// </summary>
        public bool CanComposite()
        {
            // Resolves every composite alias to a model just to count them.
            return GetCompositeModels().Count > 0;
        }

        public List<DemandResult> GetCompositedCosts()
        {
            return CreateDemands(this.CompositedCostAliasList, this.CompositedCostNumList);
        }

        public List<DemandResult> GetCompositedGoodsCosts()
        {
            List<DemandResult> list = new List<DemandResult>();
            foreach (DemandResult cost in GetCompositedCosts())
            {
                // Keeps only the goods costs, in config order, and drops resource costs.
                if (cost.IsGoods())
                {
                    list.Add(cost);
                }
            }
            return list;
        }

        public DemandResult GetFirstCompositedGoodsCost()
        {
            List<DemandResult> list = GetCompositedGoodsCosts();
            // Returns null, not an exception, when the recipe has no goods cost.
            return list.Count > 0 ? list[0] : null;
        }

        public DemandResult GetFirstCompositedResCost()
        {
            // Only the first resource cost counts; a recipe with two resource costs reports just
            // the first.
            foreach (DemandResult cost in GetCompositedCosts())
            {
                if (cost.IsResource())
                {
                    return cost;
                }
            }
            return null;
        }

        /// <summary>
        /// The gold of making this goods, 0 when it costs no resource.
        /// </summary>
        public int GetCompositeGoldCostNum()
        {
            DemandResult cost = GetFirstCompositedResCost();
            // For example, costs of ten chips and 500 gold give 500 here, provided gold is the
            // first resource cost.
            return cost != null ? cost.GetExpectValue() : 0;
        }

        public List<ItemModel> GetCompositeModels()
        {
            List<ItemModel> list = new List<ItemModel>();
            if (this.CompositeAliasList != null)
            {
                foreach (string alias in this.CompositeAliasList)
                {
                    // The lookup is untyped, so any item model may come back.
                    // Goods.CanDoComposited casts the first one with "as" and treats a non-goods
                    // model as not craftable.
                    list.Add(DomainUtil.ItemModelOwner.GetModel(alias));
                }
            }
            return list;
        }

        public ItemModel GetFirstCompositeModel()
        {
            List<ItemModel> list = GetCompositeModels();
            // Null when this goods is not a material of any item.
            return list.Count > 0 ? list[0] : null;
        }

        public DemandResult GetFirstBuyCostDemandRes()
        {
            // Builds all the buy costs but answers only the first, or null when none are
            // configured.
            List<DemandResult> list = CreateDemands(this.BuyCostAliasList, this.BuyCostNumList);
            return list.Count > 0 ? list[0] : null;
        }

        public List<string> GetFighterAliasHashList()
        {
            // A missing list becomes a new empty list, so callers need no null check.
            return this.FighterAliasHashList ?? new List<string>();
        }

        public List<FighterModel> GetFighterModelList()
        {
            List<FighterModel> list = new List<FighterModel>();
            if (this.FighterAliasList != null)
            {
                foreach (string alias in this.FighterAliasList)
                {
                    // One model per alias, in list order; a repeated alias gives repeated entries.
                    list.Add(DomainUtil.ItemModelOwner.GetModel<FighterModel>(alias));
                }
            }
            return list;
        }

        public List<FighterQuality> GetFighterQualityList()
        {
            List<FighterQuality> list = new List<FighterQuality>();
            if (this.FighterQualityList != null)
            {
                foreach (string quality in this.FighterQualityList)
                {
                    // Each name is parsed to a FighterQuality on its own, and list order is kept.
                    list.Add(Enums.ToEnum<FighterQuality>(quality));
                }
            }
            return list;
        }

        public List<CampaignLevelsModel> GetCampaignLevelsList()
        {
            List<CampaignLevelsModel> list = new List<CampaignLevelsModel>();
            if (this.CampaignLevelsAliasList != null)
            {
                foreach (string alias in this.CampaignLevelsAliasList)
                {
                    list.Add(DomainUtil.ItemModelOwner.GetModel<CampaignLevelsModel>(alias));
                }
            }
            return list;
        }

        /// <summary>
        /// Shared by the composite and buy costs. Alias i pairs with number i, so the number list
        /// must hold at least as many entries as the alias list. A null alias list gives an empty
        /// list. For example, aliases [a, b] with numbers [3, 500] give two demands, a×3 and b×500.
        /// </summary>
        private static List<DemandResult> CreateDemands(List<string> aliasList, List<int> numList)
        {
            List<DemandResult> list = new List<DemandResult>();
            if (aliasList != null)
            {
                for (int i = 0; i < aliasList.Count; i++)
                {
                    list.Add(new DemandResult(aliasList[i], numList[i]));
                }
            }
            return list;
        }
    }
}
