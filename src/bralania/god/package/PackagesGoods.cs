using bralania.god.basal;

namespace bralania.god.package
{
    /// <summary>
    /// What the package view works on: the selected goods, the award of the last used goods, and
    /// which page a goods belongs to.
    /// </summary>
    public class PackagesGoods
    {
        public int SelectItemID { get; set; }

        public AwardList UsedGoodsAward { get; set; }

        public bool HasSelectGoods()
        {
            return this.SelectItemID != 0 && DomainUtil.GoodsOwner.HasGoods(this.SelectItemID);
        }

        /// <summary>
        /// True when the selected goods has anything for the details view: its materials, what it
        /// makes, where it drops, how it is gained or who wears it.
        /// </summary>
        public bool HasDetails()
        {
            if (!HasSelectGoods())
            {
                return false;
            }
            GoodsModel model = GetModel(this.SelectItemID);
            return model.CanBeComposited() || model.CanComposite()
                || model.GetCampaignLevelsList().Count > 0
                || (model.GainWayList != null && model.GainWayList.Count > 0)
                || model.GetFighterModelList().Count > 0;
        }

        public bool IsProp(int itemID)
        {
            GoodsType type = GetModel(itemID).GetGoodsType();
            return type == GoodsType.PROP || type == GoodsType.SWEEP_CARD || type == GoodsType.BOX
                || type == GoodsType.EXP_PILL || type == GoodsType.STEP_PILL || type == GoodsType.EXP_PILL_TOTEL;
        }

        public bool IsEquip(int itemID)
        {
            GoodsType type = GetModel(itemID).GetGoodsType();
            return type == GoodsType.EQUIP || type == GoodsType.SCROLL;
        }

        public bool IsChip(int itemID)
        {
            GoodsType type = GetModel(itemID).GetGoodsType();
            return type == GoodsType.EQUIP_CHIP || type == GoodsType.SCROLL_CHIP;
        }

        public bool IsSoul(int itemID)
        {
            return GetModel(itemID).GetGoodsType() == GoodsType.SOUL_STONE;
        }

        public bool IsWare(int itemID)
        {
            GoodsType type = GetModel(itemID).GetGoodsType();
            return type == GoodsType.WARE || type == GoodsType.WARE_QUALITY;
        }

        public bool IsWareChip(int itemID)
        {
            return GetModel(itemID).GetGoodsType() == GoodsType.WARE_CHIP;
        }

        private GoodsModel GetModel(int itemID)
        {
            return DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
        }
    }
}
