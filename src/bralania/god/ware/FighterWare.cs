/*
 * Represents one ware slot of a fighter: the worn Ware entity (null when nothing is worn) and the
 * slot's WareModel. From the global goods owner and fighter owner it derives state checks,
 * material lists and the candidate list. GetWareInfoList is the core of the class. It builds rows
 * in three parts: backpack stock by star, then matching wares worn by other fighters, then a
 * 1-star placeholder when no 1-star copy is held. HasWareWear and GetMaxStarLevelWare rely on the
 * order of that list.
 */
namespace bralania.god.ware
{
	using System;
	using System.Collections.Generic;
	using bralania.god.basal;
	using bralania.god.common;
	using bralania.god.domain;
	using bralania.god.package;
	using bralania.god.fighter;

    /// <summary>
    /// 武将神器（模型）
    /// </summary>
    public class FighterWare
    {
        /// <summary>
        /// 获取或设置武将神器（实体）
        /// </summary>
		public Ware Ware { get; set; }
        /// <summary>
        /// 获取或设置武将神器（模型）
        /// </summary>
        public WareModel WareModel { get; set; }
        /// <summary>
        /// 获取或设置已经装备该神器的武将
        /// </summary>
        public Fighter HasWearFighter { get; set; }
        /// <summary>
        /// 获取或设置是否可以装备
        /// </summary>
        public bool CanWear { get; set; }

        /// <summary>
        /// 计算当前神器等级可使用等级
        /// </summary>
        /// <param name="star"></param>
        /// <returns></returns>
		public int GetWareUsedLevel (int star)
		{
			// Maps the star to its goods item ID through the WareModel and returns that goods
			// model's UseLevel.
			return DomainUtil.GetModel<GoodsModel> (WareModel.GetWareGoodsID (star)).UseLevel;
		}

        /// <summary>
        /// 判断神器是否激活
        /// </summary>
        /// <returns></returns>
		public bool IsActivate ()
		{
			// Active only when a ware is worn and its star is at least 3, e.g. star 2 gives false
			// and star 3 gives true.
			return (Ware != null) && !(Ware.Star < 3);
		}

        /// <summary>
        /// 获取升星材料集合
        /// </summary>
        /// <returns></returns>
		public List<Goods> GetUpgradeStarMaterial ()
		{
			var newList = new List<Goods> ();
			// Chips and whole wares are fetched together and then split into two groups below.
			var goodsList = GetGoodsOwner ().GetGoodsListByGoodsType (new List<GoodsType> (){ GoodsType.WARE_CHIP, GoodsType.WARE });
			goodsList.Sort (CampareByQuality);

			foreach (var goods in goodsList) {
				if (goods.GoodsType.Equals (GoodsType.WARE_CHIP)) {
					newList.Add (goods);
				}
			}
			// Chips come first, ordered by ascending quality.
			newList.Sort (CampareByQuality);
			var oneStarList = new List<Goods> ();
			foreach (var goods in goodsList) {
				if (goods.GoodsType.Equals (GoodsType.WARE)) {
					oneStarList.Add (goods);
				}
			}
			// Whole wares are ordered by ascending star and appended after all chips.
			oneStarList.Sort (CampareByStar);
			foreach (var goods in oneStarList) {
				newList.Add (goods);
			}
			return newList;
		}

        /// <summary>
        /// 根据星级比较
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
		int CampareByStar (Goods a, Goods b)
		{
			// Ascending by star: a negative result puts a before b.
			return a.GetWareStar () - b.GetWareStar ();
		}

        /// <summary>
        /// 获取附魔材料集合
        /// </summary>
        /// <returns></returns>
		public List<Goods> GetEnchantingMaterial ()
		{
			// WARE_QUALITY goods come first in ascending quality, then EQUIP goods in ascending
			// quality are appended.
			var goodsList = GetGoodsOwner ().GetGoodsListByGoodsType (GoodsType.WARE_QUALITY);
			goodsList.Sort (CampareByQuality);
			
			var qualityList = GetGoodsOwner ().GetGoodsListByGoodsType (GoodsType.EQUIP);
			qualityList.Sort (CampareByQuality);
			foreach (var goods in qualityList) {
				goodsList.Add (goods);
			}
			return goodsList;
		}

        /// <summary>
        /// 根据物品品质进行比较
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
		int CampareByQuality (Goods a, Goods b)
		{
			// Ascending by the numeric value of the goods quality.
			return (int)a.GetGoodsQuality () - (int)b.GetGoodsQuality ();
		}

        /// <summary>
        /// 判断神器是否已经穿上
        /// </summary>
        /// <returns></returns>
		public bool IsWear ()
		{
			// Worn means the Ware entity is set.
			return Ware != null;
		}

        /// <summary>
        /// 判断是否有对应的神器可以穿戴
        /// </summary>
        /// <returns></returns>
		public bool HasWareWear ()
		{
			// The loop returns on its first element, so only the first row of GetWareInfoList
			// decides. The result is true when that row has Number > 0 and nothing is worn.
			foreach (var wareInfo in GetWareInfoList()) {
				return wareInfo.Number > 0 && !IsWear ();
			}
			return false;
		}

        /// <summary>
        /// 判断神器是否不可以穿戴
        /// </summary>
        /// <returns></returns>
		public bool NotWear ()
		{
			// Unwearable means no held candidate can be worn and chips cannot compose one either.
			return !HasWareWear () && !CanComposited ();
		}
		#region 升星

        /// <summary>
        /// 是否可以合成（根据神器碎片）
        /// </summary>
        /// <returns></returns>
		public bool CanComposited ()
		{
			// Only the first CHIP get-way counts. Its Value string is parsed as the chip cost,
			// e.g. Value "30" with 25 chips held gives false, and with 30 held gives true.
			if (WareModel.GetWareGetWayList (WareGetWay.CHIP).Count > 0) {
				var wareGetWayDTO = WareModel.GetWareGetWayList (WareGetWay.CHIP) [0];
				var chipGoodsModelId = wareGetWayDTO.ChipGoodsItemID;
				int cost = Convert.ToInt32 (WareModel.GetWareGetWayList (WareGetWay.CHIP) [0].Value);
				var wareGoodsModel = DomainUtil.ItemModelOwner.GetModel<GoodsModel> (chipGoodsModelId);
				if (GetGoodsOwner ().HasGoods (chipGoodsModelId)) {
					return GetGoodsOwner ().GetGoodsByID (chipGoodsModelId).Number >= cost;
				}
			}
			return false;
		}

        /// <summary>
        /// 是否可以升星
        /// </summary>
        /// <returns></returns>
		public bool CanUpdradeStar ()
		{
			// Requires a worn ware whose star is below MaxStar (5).
			return IsWear () && !Ware.IsMaxStarLevel ();
		}
		#endregion
		
		public WareInfo GetMaxStarLevelWare ()
		{
			// Returns the first row, which is the highest-star backpack row whenever any backpack
			// stock exists.
			return GetWareInfoList () [0];
		}

        /// <summary>
        /// 获取神器使用描述
        /// </summary>
        /// <returns></returns>
		public string GetWareUseDesc ()
		{
			// Requires Ware to be non-null; the worn star is used as the key into the
			// star-to-goods map.
			var wareGoodsModelId = WareModel.GetWareGoodsIDMap () [Ware.Star];
			return GetGoodsModel (wareGoodsModelId).UsedDesc;
		}

        /// <summary>
        /// 获取神器信息集合
        /// </summary>
        /// <returns></returns>
        public List<WareInfo> GetWareInfoList()
        {
            var list = new List<WareInfo>();
            var fighterWareList = new List<FighterWare>();
            // Records whether a 1-star copy is held, which decides whether the placeholder row is
            // added at the end.
            bool hasDefaultWareInfo = false;
            foreach (int star in WareModel.GetWareGoodsIDMap().Keys)
            {
                int wareGoodsModelID = WareModel.GetWareGoodsIDMap()[star];
                if (GetGoodsOwner().HasGoods(wareGoodsModelID))
                {
                    //神器背包中最小的原始神器（一星神器）
                    if (star == 1)
                    {
                        hasDefaultWareInfo = true;
                    }
                    // A backpack row uses the held count, strength 0, white quality and no wearer,
                    // and is wearable.
                    list.Add(SetWareInfo(GetGoodsOwner().GetGoodsNum(wareGoodsModelID), star, 0, WareModel.ItemID, GetGoodsModel(wareGoodsModelID), null, FighterQuality.WHITE, true));
                }
            }
            // Sorts only the backpack rows, by descending star; the rows appended later stay after
            // them.
            list.Sort(CompareByStar);

            var fighter = DomainUtil.FighterOwner.SelectedFighter;
            var allFighters = DomainUtil.FighterOwner.GetAllFighter();

            // Wares worn by other fighters are considered only while some fighter is selected.
            if (fighter != null)
            {

                foreach (var wareFighter in allFighters)
                {
                    WareArmStoreModel store = wareFighter.Model.GetWareArmStoreModel();
                    // Skips fighters without a ware store and skips the selected fighter itself.
                    if (store != null && fighter.ItemID != wareFighter.ItemID)
                    {
                        List<WareModel> listModel = store.GetWareModelList();
                        foreach (WareModel model in listModel)
                        {
                            // A ware qualifies when that fighter wears it, its ware type equals
                            // this slot's type, and HasWearSameWare on the selected fighter
                            // returns true for it.
                            if (wareFighter.GetWareByItemID(model.ItemID).IsWear() && WareModel.GetWareType() == model.GetWareType()
                                && fighter.HasWearSameWare(model.ItemID, model.GetWareType()))
                            {
                                var wareInfo = wareFighter.GetWareByItemID(model.ItemID);
                                // Records the wearer on the FighterWare returned for that fighter,
                                // so the row built below can carry it.
                                wareInfo.HasWearFighter = wareFighter;
                                fighterWareList.Add(wareInfo);
                            }
                        }
                    }
                }

                fighterWareList.Sort(CompareByFighterWare);
                foreach (FighterWare ware in fighterWareList)
                {
                    int star = ware.Ware.Star;
                    int strLevel = ware.Ware.StrLevel;
                    // Each such row has Number 1 and carries the worn star, strength level,
                    // quality and wearer, with WareItemID taken from the worn Ware.
                    list.Add(SetWareInfo(1, star, strLevel, ware.Ware.ItemID, GetGoodsModel(ware.WareModel.GetWareGoodsID(star)), ware.HasWearFighter, ware.Ware.Quality, true));
                }
            }

            if (!hasDefaultWareInfo)
            {

                // The placeholder is a 1-star row with Number 0 and CanWear false, so a row
                // controller shows the get-way button for it. The star map must contain key 1.
                int star = 1;
                int wareGoodsModelID = WareModel.GetWareGoodsIDMap()[star];
                list.Add(SetWareInfo(0, star, 0, WareModel.ItemID, GetGoodsModel(wareGoodsModelID), null, FighterQuality.WHITE, false));
            }
            return list;
        }

        /// <summary>
        /// Builds the same 1-star placeholder row on its own, whatever the stock.
        /// </summary>
        public WareInfo GetFinalWareInfo()
        {
            int star = 1;
            int wareGoodsModelID = WareModel.GetWareGoodsIDMap()[star];
            return SetWareInfo(0, star, 0, WareModel.ItemID, GetGoodsModel(wareGoodsModelID), null, FighterQuality.WHITE, false);
        }

        WareInfo SetWareInfo(int num, int star, int strengthLv, int wareItemID, GoodsModel model, Fighter wearFighter, FighterQuality quality, bool canWear)
        {
            return new WareInfo
            {
                Number = num,
                Star = star,
                StrengthLv = strengthLv,
                WareItemID = wareItemID,
                goodsModel = model,
                WearFighter = wearFighter,
                Quality = quality,
                CanWear = canWear
            };
        }

        /// <summary>
        /// Orders by descending star, then descending quality, then descending strength level. For
        /// example, star 4 sorts before star 3; at equal star and quality, strength 7 sorts before
        /// 5.
        /// </summary>
        int CompareByFighterWare(FighterWare a, FighterWare b)
        {
            if (b.Ware.Star == a.Ware.Star)
            {
                if (b.Ware.Quality == a.Ware.Quality)
                {
                    return b.Ware.StrLevel - a.Ware.StrLevel;
                }
                return (int)b.Ware.Quality - (int)a.Ware.Quality;
            }
            return b.Ware.Star - a.Ware.Star;
        }

        int CompareByStar(WareInfo a, WareInfo b)
        {
            // Descending by star, e.g. stars 1, 5, 3 become 5, 3, 1.
            return b.Star - a.Star;
        }

        /// <summary>
        /// Resolved through God.GetDomain on every call, so nothing is cached here.
        /// </summary>
        GoodsOwner GetGoodsOwner()
        {
            return God.GetDomain<GoodsOwner>();
        }

        GoodsModel GetGoodsModel(int itemID)
        {
            return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID);
        }
    }
}
