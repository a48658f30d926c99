using bralania.god.basal;

namespace bralania.god.shop
{
    /// <summary>
    /// One goods slot of a shop as the server lists it.
    /// </summary>
    public class ShopGoods
    {
        public long IndexID { get; set; }
        public int ItemID { get; set; }
        public int State { get; set; }
        public int Number { get; set; }
        public ShopType ShopType { get; set; }
        public ActionResult BuyAction { get; set; }
    }
}
