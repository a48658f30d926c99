using bralania.god.basal;

namespace bralania.god.package
{
    /// <summary>
    /// A stack of one goods item in the package: its template ID and how many are held.
    /// </summary>
    public class Goods
    {
        public int ItemID { get; set; }

        public int Number { get; set; }

        public GoodsModel GetModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<GoodsModel>(this.ItemID);
        }

        public GoodsType GoodsType
        {
            get { return GetModel().GetGoodsType(); }
        }

        public Quality GetGoodsQuality()
        {
            return GetModel().GetQuality();
        }

        /// <summary>
        /// Exp one item of this stack gives a fighter.
        /// </summary>
        public int FighterExpNum
        {
            get { return GetModel().FighterExpNum; }
        }

        public int GetWareStar()
        {
            return GetModel().WareStar;
        }

        public int GetWareStarExp()
        {
            return GetModel().WareStarExp;
        }

        public int GetWareMagicExp()
        {
            return GetModel().WareMagicExp;
        }

        /// <summary>
        /// True when the first item this stack is a material of can be made now.
        /// </summary>
        public bool CanDoComposited()
        {
            GoodsModel target = GetModel().GetFirstCompositeModel() as GoodsModel;
            return target != null && target.SatisfyComposited();
        }

        /// <summary>
        /// Sort weight: stacks that can be composited now come first.
        /// </summary>
        public int CanDoCompositedWeight()
        {
            return CanDoComposited() ? 1 : 0;
        }
    }
}
