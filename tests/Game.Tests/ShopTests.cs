/*
 * ShopOwner's state is checked from the reply, panel and building sides. Shop info replies open a
 * black market shop with its goods and later close it. The exchange panel's expedition tab queues
 * a shop info request for its type and, once the reply arrives, shows that shop's currency. The
 * black market building click opens the shop view only from the configured lord level and shows a
 * tip below it, and a close time counts down over EngineLoop ticks until the building is hidden.
 * Each test builds a fresh God context through GodSetup with just the owners, views, server,
 * services and event handlers it needs.
 */
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.fighter;
using bralania.god.manor;
using bralania.god.player;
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
        /// <summary>
        /// Every reply it builds is for the BLACK shop with two refreshes, so only the close time
        /// and the goods vary between calls.
        /// </summary>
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

            // A close time of 60000 makes the shop appear and open, and the goods DTO's id 5
            // becomes the item's IndexID.
            GodSetup.Deliver(handler, ShopService.OPERATION_ID_GetShopInfo, Info(60000, goods));
            Assert.True(owner.IsAppear(ShopType.BLACK));
            Assert.True(owner.IsOpen(ShopType.BLACK));
            Assert.Equal(2, owner.GetRefreshCount(ShopType.BLACK));
            Assert.Equal(5, owner.GetGoodsList(ShopType.BLACK)[0].IndexID);

            // Closed and emptied.
            GodSetup.Deliver(handler, ShopService.OPERATION_ID_GetShopInfo, Info(0, null));
            // A zero close time with null goods takes the shop out of view and leaves an empty
            // goods list that is not null.
            Assert.False(owner.IsAppear(ShopType.BLACK));
            Assert.False(owner.IsOpen(ShopType.BLACK));
            Assert.Empty(owner.GetGoodsList(ShopType.BLACK));
        }

        [Fact]
        public void AnExchangeTabAsksForItsShopAndShowsTheCurrencyOfThatShop()
        {
            var resources = new ResourceOwner();
            // The config gives the EXPEDITION shop a DIAMOND refresh cost and refresh points at 9
            // and 21.
            GodSetup.InitOnData(new Dictionary<string, string> { { "ShopModelConfig",
                "{\"ModelList\":[{\"ShopType\": \"EXPEDITION\", \"RefreshCostAlias\": \"DIAMOND\", \"RefreshTimePointList\": [9, 21]}]}" } },
                resources, new ShopOwner(), new ShopModelOwner(), new ItemModelOwner());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new ShopService());
            // 800 expedition points is the value the currency label must show.
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.EXPEDITION_INTEGRAL, number = 800 });
            GameObject view = GodSetup.Loaded(God.AS.Load<GameObject>("Exchange", "ExchangePanel"));
            EngineLoop.Tick(0.1f);
            try
            {
                Assert.True(UICamera.Click(view.transform.Find("Tabs/ExpeditionBtn").gameObject));
                var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                GodRequest sent = queue.Values[queue.Count - 1];
                // The tab's request carries only the EXPEDITION shop type, as an int.
                Assert.Equal(new object[] { (int)ShopType.EXPEDITION }, sent.ParamList.ToArray());
                // The reply goes to the request's own handler ID, so the panel refreshes from the
                // shop the tab asked for.
                GodSetup.Deliver(new ShopSOHandler(), sent.HandlerID, new ShopInfoDTO { shopType = (int)ShopType.EXPEDITION, refreshCost = new ActionResultDTO() });
                Assert.Equal("800", view.transform.Find("Res/Label").GetComponent<UILabel>().text);
                Assert.Equal("ResourceIcon1010000025", view.transform.Find("Res/Icon").GetComponent<UISprite>().spriteName);
            }
            finally
            {
                // The view leaves the shared events it listens to.
                view.SetActive(false);
            }
        }

        [Fact]
        public void TheBlackMarketBuildingOpensItsShopOnlyFromItsOpenLevel()
        {
            // ValueConfig sets the black market open level to 20, which is checked against the
            // lord fighter's level.
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "BLACK_MARKET_OPEN_LEVEL=20" } }, new Player(), new FighterOwner());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.SHOP_VIEW, null));
            God.AddEventHandler(new ShopEventHandler());
            var opened = new List<object>();
            // Each view open records its Param, which for this shop is the shop type.
            God.Events.View.onOpen.Add(info => opened.Add(info.Args.Param));
            var tips = new List<string>();
            God.Context.GetMainEvents().onRequestTipBoxOpen.Add(info => tips.Add(info.Args.Tip));
            BuildingClickArgs click = BuildingClickArgs.Create(new BuildingInfo((int)BuildingType.BLACK_MARKET));

            try
            {
                // A level 19 lord is one level short of 20: the click yields the open-level tip
                // and opens nothing.
                God.GetDomain<FighterOwner>().UpdateFighter(new FighterDTO { id = 1, level = 19, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
                God.Context.GetManorEvents().onBuildingClick.Trigger(null, click);
                Assert.Equal(new[] { "此系统20级开放" }, tips.ToArray());
                Assert.Empty(opened);

                God.GetDomain<FighterOwner>().UpdateFighter(new FighterDTO { id = 1, level = 20, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
                God.Context.GetManorEvents().onBuildingClick.Trigger(null, click);
                // The open is checked after a tick, once the view open with BLACK has been
                // recorded.
                EngineLoop.Tick(0.1f);
                Assert.Equal(new object[] { ShopType.BLACK }, opened.ToArray());
            }
            finally
            {
                // The shop events are shared statics: the game's teardown clears their handlers.
                God.Dispose();
            }
        }

        [Fact]
        public void TheBlackMarketHidesItsBuildingWhenItsTimeEnds()
        {
            var owner = new ShopOwner();
            // Building ID 5 from ValueConfig is the ID that the hide event must carry.
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "BLACK_MARKET_BUILDING_ID=5" } }, owner);
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.SHOP_VIEW, null));
            God.AddEventHandler(new ShopEventHandler());
            var hidden = new List<int>();
            God.Context.GetManorEvents().onUnShowBuilding.Add(info => hidden.Add(info.Args.ID));

            // With 2500 set as the close time, two one-second ticks leave the building shown;
            // after four ticks it has been hidden once and the shop is closed.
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
