using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.shop;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// ShopSOHandler keeps a shop's goods, refreshes and close time from the shop info replies.
    /// </summary>
    public class ShopTests
    {
        static ShopInfoDTO Info(long closeSpace, List<ShopGoodsDTO> goods)
        {
            return new ShopInfoDTO { shopType = (int)ShopType.BLACK, refreshTimes = 2, closeSpace = closeSpace, everOpen = false,
                refreshCost = new ActionResultDTO(), goodsList = goods };
        }

        [Fact]
        public void ShopInfoReplyOpensTheShopUntilItCloses()
        {
            var owner = new ShopOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            var handler = new ShopSOHandler();
            var goods = new List<ShopGoodsDTO> { new ShopGoodsDTO { id = 5, itemID = 1043000001, state = 1, number = 3, buyAction = new ActionResultDTO() } };

            GodSetup.Deliver(handler, ShopService.OPERATION_ID_GetShopInfo, Info(60000, goods));
            Assert.True(owner.IsAppear(ShopType.BLACK));
            Assert.True(owner.IsOpen(ShopType.BLACK));
            Assert.Equal(2, owner.GetRefreshCount(ShopType.BLACK));
            Assert.Equal(5, owner.GetGoodsList(ShopType.BLACK)[0].IndexID);

            // Closed and emptied.
            GodSetup.Deliver(handler, ShopService.OPERATION_ID_GetShopInfo, Info(0, null));
            Assert.False(owner.IsAppear(ShopType.BLACK));
            Assert.False(owner.IsOpen(ShopType.BLACK));
            Assert.Empty(owner.GetGoodsList(ShopType.BLACK));
        }

        [Fact]
        public void TheBlackMarketHidesItsBuildingWhenItsTimeEnds()
        {
            var owner = new ShopOwner();
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "BLACK_MARKET_BUILDING_ID=5" } }, owner);
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.SHOP_VIEW, null));
            God.AddEventHandler(new ShopEventHandler());
            var hidden = new List<int>();
            God.Context.GetManorEvents().onUnShowBuilding.Add(info => hidden.Add(info.Args.ID));

            owner.SetCloseSpaceTime(ShopType.BLACK, 2500);
            EngineLoop.Tick(1f);
            EngineLoop.Tick(1f);
            Assert.Empty(hidden);
            EngineLoop.Tick(1f);
            EngineLoop.Tick(1f);
            Assert.Equal(new[] { 5 }, hidden.ToArray());
            Assert.False(owner.IsOpen(ShopType.BLACK));
        }
    }
}
