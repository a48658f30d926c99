using System.Collections.Generic;
using dto;

namespace bralania.god.package
{
    /// <summary>
    /// The package as the sell view shows it: the held stacks less what is picked for sale, and
    /// the picked stacks themselves (GetGoods, GetSellGoodsList).
    /// </summary>
    public class SellGoodsOwner : PackageOwner
    {
        private List<Goods> sellGoodsList = new List<Goods>();

        /// <summary>
        /// The shown count follows the held count less the count picked for sale; a stack that is
        /// gone from the package leaves the sale too.
        /// </summary>
        public void updateGoods(GoodsAlterDTO dto)
        {
            if (dto.current <= 0)
            {
                RemoveGoods(dto.itemID);
            }
            SetGoodsNum(dto.itemID, dto.current);
            Goods sellGoods = GetGoods(dto.itemID);
            if (sellGoods != null)
            {
                if (sellGoods.Number > dto.current)
                {
                    sellGoods.Number = dto.current;
                }
                GetGoodsByID(dto.itemID).Number = dto.current - sellGoods.Number;
            }
        }

        public override bool HasGoods(int itemID)
        {
            return GetGoods(itemID) != null;
        }

        /// <summary>
        /// The stack picked for sale, or null.
        /// </summary>
        public Goods GetGoods(int itemID)
        {
            foreach (Goods goods in sellGoodsList)
            {
                if (goods.ItemID == itemID)
                {
                    return goods;
                }
            }
            return null;
        }

        public List<Goods> GetSellGoodsList()
        {
            return sellGoodsList;
        }

        public void SetSellGoods(Goods goods)
        {
            RemoveGoods(goods.ItemID);
            sellGoodsList.Add(goods);
        }

        public void RemoveGoods(int itemID)
        {
            Goods goods = GetGoods(itemID);
            if (goods != null)
            {
                sellGoodsList.Remove(goods);
            }
        }

        public void RemoveAllGoods()
        {
            sellGoodsList.Clear();
        }
    }
}
