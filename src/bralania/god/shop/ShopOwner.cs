/*
 * Keeps per-shop-type state in separate dictionaries, each filled by its own setter as replies
 * arrive. SetCloseSpaceTime stores a close time and starts a fiber that polls IsAppear once a
 * second and raises onFinishCountDown once that time passes. countDownMap keeps the fiber ID, so a
 * new close time stops the old fiber first. Missing entries behave differently: GetGoodsList
 * creates a list, GetRefreshCount reads 0 and GetRefreshCost throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.shop
{
    /// <summary>
    /// The state of every shop as the replies give it: goods, refresh count and cost, when the
    /// shop closes, whether it was ever open, and whether its goods changed since last shown.
    /// </summary>
    public class ShopOwner
    {
        private Dictionary<ShopType, List<ShopGoods>> goodsMap = new Dictionary<ShopType, List<ShopGoods>>();
        private Dictionary<ShopType, DateTime> closeTimeMap = new Dictionary<ShopType, DateTime>();
        private Dictionary<ShopType, bool> everOpenMap = new Dictionary<ShopType, bool>();
        private Dictionary<ShopType, bool> refreshMap = new Dictionary<ShopType, bool>();
        private Dictionary<ShopType, int> refreshCountMap = new Dictionary<ShopType, int>();
        private Dictionary<ShopType, ActionResult> refreshCostMap = new Dictionary<ShopType, ActionResult>();
        private Dictionary<ShopType, DateTime> lastRefreshTimeMap = new Dictionary<ShopType, DateTime>();
        private List<ShopNPCSayModel> npcSayModelList = new List<ShopNPCSayModel>();
        /// <summary>
        /// Holds the fiber ID of the running countdown for each shop type. The entry is removed
        /// when that fiber is stopped or finishes.
        /// </summary>
        private Dictionary<ShopType, uint> countDownMap = new Dictionary<ShopType, uint>();

        public void AddShopNPCSayModel(ShopNPCSayModel model)
        {
            this.npcSayModelList.Add(model);
        }

        public void ClearSpace(ShopType type)
        {
            // Empties the list in place, so a list reference taken earlier also sees it empty.
            GetGoodsList(type).Clear();
        }

        public void AddGoods(ShopGoods goods)
        {
            GetGoodsList(goods.ShopType).Add(goods);
        }

        public List<ShopGoods> GetGoodsList(ShopType type)
        {
            List<ShopGoods> list;
            // A missing type gets a new empty list stored in the map, so ClearSpace and AddGoods
            // never see null.
            if (!this.goodsMap.TryGetValue(type, out list))
            {
                list = new List<ShopGoods>();
                this.goodsMap[type] = list;
            }
            return list;
        }

        /// <summary>
        /// closeSpace is the milliseconds from now until the shop closes.
        /// </summary>
        public void SetCloseSpaceTime(ShopType type, long closeSpace)
        {
            // For example, a closeSpace of 90000 puts the close time 90 seconds after the current
            // server time. A value of zero or less gives a time that is not ahead, so IsAppear
            // turns false.
            this.closeTimeMap[type] = GodClock.GetServerDateTime().AddMilliseconds(closeSpace);
            uint fiberID;
            // Any earlier countdown for this type is stopped first; otherwise two fibers would
            // both raise onFinishCountDown.
            if (this.countDownMap.TryGetValue(type, out fiberID))
            {
                God.StopFiber(fiberID);
                this.countDownMap.Remove(type);
            }
            // No fiber is started when the close time is not ahead, and the old fiber is already
            // stopped, so no finish event comes.
            if (closeSpace > 0)
            {
                this.countDownMap[type] = God.RunFiber(CountDown(type), 0);
            }
        }

        /// <summary>
        /// Raises onFinishCountDown once the shop's close time has passed.
        /// </summary>
        private IEnumerator CountDown(ShopType type)
        {
            while (IsAppear(type))
            {
                // Polls once a second, so the event can arrive up to a second after the close
                // time.
                yield return new WaitForSeconds(1f);
            }
            // Removes its own entry before raising the event, so a handler that calls
            // SetCloseSpaceTime finds nothing to stop.
            this.countDownMap.Remove(type);
            ShopEventsEx.GetShopEvents(God.Context).onFinishCountDown.Trigger(this, FinishCountDownEventArgs.Create(type));
        }

        public void SetEverOpen(ShopType type, bool everOpen)
        {
            this.everOpenMap[type] = everOpen;
        }

        /// <summary>
        /// True while the shop's close time is ahead.
        /// </summary>
        public bool IsAppear(ShopType type)
        {
            DateTime closeTime;
            // The close time must be strictly later than server time; a type with no entry counts
            // as not appearing.
            return this.closeTimeMap.TryGetValue(type, out closeTime) && closeTime > GodClock.GetServerDateTime();
        }

        /// <summary>
        /// The normal shop is always open; another while it appears or once it was opened for
        /// good.
        /// </summary>
        public bool IsOpen(ShopType type)
        {
            bool everOpen;
            // NORMAL short-circuits the check, so its maps are never consulted.
            return type == ShopType.NORMAL || IsAppear(type)
                || (this.everOpenMap.TryGetValue(type, out everOpen) && everOpen);
        }

        public void SetRefresh(ShopType type, bool refresh)
        {
            this.refreshMap[type] = refresh;
        }

        public void SetRefresh(List<ShopType> types, bool refresh)
        {
            foreach (ShopType type in types)
            {
                SetRefresh(type, refresh);
            }
        }

        public void SetRefreshCount(ShopType type, int count)
        {
            this.refreshCountMap[type] = count;
        }

        public int GetRefreshCount(ShopType type)
        {
            int count;
            // TryGetValue leaves count at 0 for a type that was never set.
            this.refreshCountMap.TryGetValue(type, out count);
            return count;
        }

        public void SetRefreshCost(ShopType type, ActionResult cost)
        {
            this.refreshCostMap[type] = cost;
        }

        public ActionResult GetRefreshCost(ShopType type)
        {
            // Throws KeyNotFoundException if SetRefreshCost was never called for this type.
            return this.refreshCostMap[type];
        }

        public void SetLastRefreshTimePoint(ShopType type, DateTime time)
        {
            this.lastRefreshTimeMap[type] = time;
        }
    }
}
