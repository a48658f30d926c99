using System.Collections.Generic;

namespace bralania.god.package
{
    /// <summary>
    /// Goods stacks by item ID, kept in the order they were first added.
    /// </summary>
    public class PackageOwner
    {
        protected List<Goods> goodsList = new List<Goods>();
        protected Dictionary<int, Goods> goodsMap = new Dictionary<int, Goods>();

        public virtual bool HasGoods(int itemID)
        {
            return goodsMap.ContainsKey(itemID);
        }

        /// <summary>
        /// The live stack, or null when none is held.
        /// </summary>
        public Goods GetGoodsByID(int itemID)
        {
            Goods goods;
            goodsMap.TryGetValue(itemID, out goods);
            return goods;
        }

        public int GetGoodsNum(int itemID)
        {
            Goods goods = GetGoodsByID(itemID);
            return goods != null ? goods.Number : 0;
        }

        public int GetGoodsNum(long itemID)
        {
            return GetGoodsNum((int)itemID);
        }

        public List<Goods> GetGoodsListByGoodsType(GoodsType type)
        {
            return GetGoodsListByGoodsType(new List<GoodsType>() { type });
        }

        public List<Goods> GetGoodsListByGoodsType(List<GoodsType> types)
        {
            List<Goods> list = new List<Goods>();
            foreach (Goods goods in goodsList)
            {
                if (types.Contains(goods.GoodsType))
                {
                    list.Add(goods);
                }
            }
            return list;
        }

        /// <summary>
        /// Sets the count of a stack, adding it when new and dropping it at zero.
        /// </summary>
        protected void SetGoodsNum(int itemID, int number)
        {
            Goods goods = GetGoodsByID(itemID);
            if (number <= 0)
            {
                if (goods != null)
                {
                    goodsMap.Remove(itemID);
                    goodsList.Remove(goods);
                }
                return;
            }
            if (goods == null)
            {
                goods = new Goods();
                goods.ItemID = itemID;
                goodsMap[itemID] = goods;
                goodsList.Add(goods);
            }
            goods.Number = number;
        }
    }
}
