using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.shop
{
    /// <summary>
    /// The refresh rules of a shop, read from ShopModelConfig: the hours of the day its goods
    /// refresh and the resource a manual refresh costs.
    /// </summary>
    public class ShopModel
    {
        /// <summary>
        /// The ShopType name, for example "NORMAL".
        /// </summary>
        public string ShopType { get; set; }

        public string RefreshCostAlias { get; set; }

        /// <summary>
        /// Hours of the day, ascending.
        /// </summary>
        public List<int> RefreshTimePointList { get; set; }

        public ShopType GetShopType()
        {
            return Enums.ToEnum<ShopType>(this.ShopType);
        }

        /// <summary>
        /// The hour of the next refresh; past the last one of today it is counted on from 24,
        /// so 32 is 8 o'clock tomorrow.
        /// </summary>
        public int GetNextRefreshTimePoint()
        {
            int hour = GodClock.GetServerDateTime().Hour;
            foreach (int point in this.RefreshTimePointList)
            {
                if (point > hour)
                {
                    return point;
                }
            }
            return this.RefreshTimePointList[0] + 24;
        }

        /// <summary>
        /// How many times the shop was refreshed by hand today.
        /// </summary>
        public int GetRefreshTime()
        {
            return DomainUtil.ShopOwner.GetRefreshCount(GetShopType());
        }

        /// <summary>
        /// The first refresh of the day is half price.
        /// </summary>
        public bool NeedToShowFirstRefreshTime()
        {
            return GetRefreshTime() == 0;
        }
    }
}
