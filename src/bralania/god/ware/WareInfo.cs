namespace bralania.god.ware
{
	using bralania.god.fighter;
	using bralania.god.package;
	using bralania.god.basal;

    /// <summary>
    /// 武将神器信息
    /// </summary>
    public class WareInfo
    {
        /// <summary>
        /// 神器强化等级
        /// </summary>
        public int StrengthLv { get; set; }
        /// <summary>
        /// 神器品质
        /// </summary>
        public FighterQuality Quality { get; set; }
        /// <summary>
        /// 已经装备该神器的武将，注意不是该武将本身已经装备的神器，而是该武将配将条件满足的一款神器
        /// </summary>
        public Fighter WearFighter { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// 神器唯一ID
        /// </summary>
        public int WareItemID { get; set; }
        /// <summary>
        /// 神器等级
        /// </summary>
        public int Star { get; set; }
        /// <summary>
        /// 是否可以穿戴
        /// </summary>
        public bool CanWear { get; set; }
        /// <summary>
        /// 神器模型
        /// </summary>
        public bralania.god.package.GoodsModel goodsModel;

        /// <summary>
        /// 获取神器模型
        /// </summary>
        /// <returns></returns>
		public GoodsModel GetModel ()
		{
			// Goods model for this entry's star, not the WareModel of the artifact.
			return goodsModel;
		}

        /// <summary>
        /// 获取神器模型
        /// </summary>
        /// <returns></returns>
		public WareModel GetWareModel ()
		{
			// Looked up with WareItemID, which for worn entries is the Ware's ItemID.
			return God.GetDomain<ItemModelOwner>().GetModel<WareModel> (WareItemID);
		}

        /// <summary>
        /// 获取神器类型（攻击或防御类型的神器）
        /// </summary>
        /// <returns></returns>
        public WareType GetWareType()
        {
            return GetWareModel().GetWareType();
        }
    }
}
