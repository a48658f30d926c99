/*
 * Tests the package in two layers. First, GoodsOwner and SellGoodsOwner receive goods alteration
 * replies directly. Second, the full package views load from data and are driven by UI clicks.
 * OpenPackage gives every view test the same start: the package view already open, holding 5
 * boxes, 3 shield chips, 12 sword chips and 10000 coins. Clicks go through Click, which then runs
 * four frames; Sent takes the last queued request and Answer hands it a succeeded reply. xUnit
 * makes a new instance for each test and calls Dispose after it, which destroys the panel
 * OpenPackage built.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.campaign;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The package follows the goods alterations that replies carry (DTOHandler); its views of
    /// data/, as PackageConfig registers them, list the goods by tab, use a prop, compound and
    /// show a goods' details.
    /// </summary>
    public class PackageTests : IDisposable
    {
        const int PILL = 1037000001;

        static ItemModelOwner Models()
        {
            var models = new ItemModelOwner();
            models.AddModel(new GoodsModel { ItemID = PILL, Alias = "TEST_PILL", GoodsType = "EXP_PILL", Quality = "GREEN", OverlapNumber = 99 });
            return models;
        }

        /// <summary>
        /// Builds a reply with one alteration of PILL; the tests expect the held count to follow
        /// current, with alter as the change, e.g. (6, -4) after 10.
        /// </summary>
        static BaseDTO GoodsAlter(int current, int alter)
        {
            var body = new BaseDTO();
            body._goodsAlterList = new List<GoodsAlterDTO> { new GoodsAlterDTO { itemID = PILL, current = current, alter = alter } };
            return body;
        }

        [Fact]
        public void SellReplyLowersTheHeldAndShownCounts()
        {
            var goods = new GoodsOwner();
            var sell = new SellGoodsOwner();
            GodSetup.Init(Models(), goods, sell);

            // The first reply sets 10 pills, which also puts one stack under the EXP_PILL type.
            GodSetup.Deliver(null, PackagesService.OPERATION_ID_BulkSaleGoods, GoodsAlter(10, 10));
            Assert.Equal(10, goods.GetGoodsNum(PILL));
            Assert.Single(goods.GetGoodsListByGoodsType(GoodsType.EXP_PILL));

            // 4 are picked for sale; the sell view shows what is left beside them.
            sell.SetSellGoods(new Goods { ItemID = PILL, Number = 4 });
            GodSetup.Deliver(null, PackagesService.OPERATION_ID_BulkSaleGoods, GoodsAlter(6, -4));
            Assert.Equal(6, goods.GetGoodsNum(PILL));
            // With 6 held and 4 picked, the sell owner shows 6 - 4 = 2.
            Assert.Equal(2, sell.GetGoodsNum(PILL));

            // The last ones gone: the stack leaves the package and the sale.
            GodSetup.Deliver(null, PackagesService.OPERATION_ID_BulkSaleGoods, GoodsAlter(0, -6));
            Assert.False(goods.HasGoods(PILL));
            Assert.Empty(goods.GetGoodsListByGoodsType(GoodsType.EXP_PILL));
            Assert.False(sell.HasGoods(PILL));
        }

        /// <summary>
        /// The resource type's value serves as the coin's item id in models, alterations and
        /// awards.
        /// </summary>
        const int COIN = (int)ResourcesType.COIN;
        const int BOX = 1037009001, SWORD_CHIP = 1037009101, SHIELD_CHIP = 1037009102, SWORD = 1037009201, SHIELD = 1037009202;

        /// <summary>PackageConfig's handlers and views.</summary>
        class PackageViews : PackageConfig
        {
            /// <summary>
            /// Runs PackageConfig's three setup steps on construction; OpenPackage creates one and
            /// keeps no reference to it.
            /// </summary>
            public PackageViews()
            {
                ConfigEventHandler();
                ConfigSOHandler();
                ConfigView();
            }
        }

        /// <summary>
        /// Set by OpenPackage and read by Dispose, so a test that never opens the package leaves
        /// nothing to destroy.
        /// </summary>
        GodUI ui;

        static GoodsModel Model(int itemID, string alias, string type, int sellPrice)
        {
            // Name equals the alias, so a label showing a name shows strings such as "CHIP" + id;
            // every model stacks up to 999.
            return new GoodsModel { ItemID = itemID, Alias = alias, Name = alias, GoodsType = type, Quality = "GREEN", SellPrice = sellPrice, OverlapNumber = 999 };
        }

        static List<GoodsAlterDTO> Alters(params int[] itemAndCount)
        {
            // Reads the arguments as item id and count pairs, so Alters(BOX, 4) gives one
            // alteration with current 4; the arguments must come in pairs.
            var list = new List<GoodsAlterDTO>();
            for (int i = 0; i < itemAndCount.Length; i += 2)
            {
                list.Add(new GoodsAlterDTO { itemID = itemAndCount[i], current = itemAndCount[i + 1] });
            }
            return list;
        }

        /// <summary>The request queued last for the wire.</summary>
        static GodRequest Sent()
        {
            // The SortedList orders by key, so the last value has the highest key; on an empty
            // queue the index is -1 and the lookup throws.
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            return queue.Values[queue.Count - 1];
        }

        /// <summary>A succeeded reply to the request: DTOHandler and the SO handler take it, then its callback.</summary>
        static void Answer(GodRequest request, DTO body, SOHandler handler = null)
        {
            GodSetup.Deliver(handler, request.HandlerID, body);
            // The callback gets the same body after the handlers have applied it, then four frames
            // let the views refresh.
            request.Callback(new GodResponse { HandlerID = request.HandlerID, Result = 100, Body = body, Request = request });
            Frames();
        }

        /// <summary>The frames a view's load and its first Update take.</summary>
        static void Frames()
        {
            // Four 0.1 s ticks, after which the views under test are expected to be loaded and
            // updated.
            for (int frame = 0; frame < 4; frame++)
            {
                EngineLoop.Tick(0.1f);
            }
        }

        static string Text(GameObject root, string path)
        {
            // Transform.Find returns null for a wrong path, which fails the test with a
            // NullReferenceException.
            return root.transform.Find(path).GetComponent<UILabel>().text;
        }

        static void Click(GameObject root, string path)
        {
            // A click UICamera does not take fails the test before any frames run.
            Assert.True(UICamera.Click(root.transform.Find(path).gameObject));
            Frames();
        }

        /// <summary>
        /// The package view as the backpack button opens it, holding a box, 3 shield chips, 12
        /// sword chips (10 and 500 coins make a sword) and 10000 coins.
        /// </summary>
        GameObject OpenPackage()
        {
            var models = new ItemModelOwner();
            // Coin gets a resource model so the equipment costs can name it by alias.
            models.AddModel(new ResourceModelImpl { ItemID = COIN, Alias = "COIN", Name = "金币" });
            GoodsModel box = Model(BOX, "BOX", "BOX", 20);
            // The use request is expected to carry this use action id.
            box.UseActionID = 1039004001;
            models.AddModel(box);
            foreach (int[] pair in new[] { new[] { SWORD_CHIP, SWORD }, new[] { SHIELD_CHIP, SHIELD } })
            {
                // Each chip names its equipment by alias, and each equipment costs 10 chips and
                // 500 coins, so 12 sword chips make one sword and 3 shield chips make none.
                GoodsModel chip = Model(pair[0], "CHIP" + pair[1], "EQUIP_CHIP", 5);
                chip.CompositeAliasList = new List<string> { "EQUIP" + pair[1] };
                chip.GainWayList = new List<GainWay> { new GainWay { Type = "EXCHANGE", Name = "交换商店", Desc = "兑换获得" } };
                models.AddModel(chip);
                GoodsModel equip = Model(pair[1], "EQUIP" + pair[1], "EQUIP", 200);
                equip.CompositedCostAliasList = new List<string> { "CHIP" + pair[1], "COIN" };
                equip.CompositedCostNumList = new List<int> { 10, 500 };
                models.AddModel(equip);
            }
            var resources = new ResourceOwner();
            // InitOnData loads from data with no config texts; the owners passed are the domains
            // the package views read.
            GodSetup.InitOnData(new Dictionary<string, string>(), models, resources, new GoodsOwner(), new SellGoodsOwner(), new PackagesGoods());
            // The icon manager comes from the loaded IconStorage object.
            God.IconManager = GodSetup.Loaded(God.AS.Load<GameObject>("Icon", "IconStorage")).GetComponent<GodIconManager>();
            ui = new GodUI { UIPanel = new GameObject("UIPanel") };
            // The background a panel view opens with, as MainScene holds it.
            new GameObject("PanelViewBg").AddComponent<PanelViewBgController>();
            God.UI = ui;
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            // A GodServer over a fresh NetClient lets requests queue for Sent to read, though
            // nothing is connected.
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new PackagesService());
            new PackageViews();
            // 10000 coins cover the 500 a piece of equipment costs.
            resources.UpdateResource(new ResourcesDTO { resType = COIN, number = 10000 });
            // This reply under operation id 0 sets 5 boxes, 3 shield chips and 12 sword chips.
            GodSetup.Deliver(null, 0, new BaseDTO { _goodsAlterList = Alters(BOX, 5, SHIELD_CHIP, 3, SWORD_CHIP, 12) });

            God.ViewManager.OpenView(ViewKeys.PACKAGE_VIEW);
            Frames();
            // The view's root is the instantiated prefab, which Unity names with a "(Clone)"
            // suffix.
            return ui.UIPanel.transform.Find("PackagePanel(Clone)").gameObject;
        }

        public void Dispose()
        {
            if (ui != null)
            {
                // Unity destroys the object at the end of the frame, so one tick follows.
                UnityEngine.Object.Destroy(ui.UIPanel);
                EngineLoop.Tick(0.1f);
            }
        }

        [Fact]
        public void TheChipTabListsItsGoodsThoseThatMakeEquipmentNowFirst()
        {
            GameObject package = OpenPackage();

            Click(package, "Tabs/ChipBtn");

            var icons = package.transform.Find("Goods/Scroll/Grid").GetComponentsInChildren<PackageIconController>();
            // The sword chip comes first because 12 of the 10 needed are held; the shield chip's 3
            // fall short.
            Assert.Equal(new[] { SWORD_CHIP, SHIELD_CHIP }, Array.ConvertAll(icons, icon => icon.ItemID));
            // Only the chip that can make its equipment now shows the tick.
            Assert.True(icons[0].tick.activeSelf);
            Assert.False(icons[1].tick.activeSelf);
            // The first chip is selected, and its name is its alias, "CHIP" + SWORD.
            Assert.Equal("CHIP" + SWORD, Text(package, "ChipAndSoulPanel/NameLabel"));
        }

        [Fact]
        public void AUsedPropSendsItsUseActionAndItsReplyShowsTheAwardsAndTheCountLeft()
        {
            GameObject package = OpenPackage();
            GameObject reward = null;
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Add(e => reward = e.Args.Box);

            Click(package, "PropPanel/UseBtn");
            GodRequest use = Sent();
            // The request sends the item id as a long, a count of 1 and the box's use action id,
            // in that order.
            Assert.Equal(new object[] { (long)BOX, 1, 1039004001 }, use.ParamList.ToArray());
            var award = new AwardDTO { itemID = COIN, number = 500 };
            // The reply gives 500 coins and leaves 4 of the 5 boxes; PackageSOHandler takes it
            // before the callback.
            Answer(use, new AwardListDTO { awardList = new List<AwardDTO> { award }, _goodsAlterList = Alters(BOX, 4) }, new PackageSOHandler());

            Assert.Equal("拥有4件", Text(package, "PropPanel/NumLabel"));
            // The reward box is the one the pop box event passed to the handler above.
            Assert.Contains("500", Text(reward, "AwardItemList/AwardItem(Clone)/Num"));
        }

        [Fact]
        public void ACompositeOrdersTheShownEquipmentAndClosesWhenNoMoreCanBeMade()
        {
            GameObject package = OpenPackage();
            Click(package, "Tabs/ChipBtn");
            Click(package, "ChipAndSoulPanel/CompoundBtn");
            GameObject compound = ui.UIPanel.transform.Find("CompoundPanel(Clone)").gameObject;
            // 12 sword chips are held of the 10 needed.
            Assert.Equal("12/10", Text(compound, "CompoundIconGrid/CompoundIcon(Clone)/NumLabel"));

            Click(compound, "CompoundBtn");
            GodRequest order = Sent();
            // The order's first goods is the sword that the selected sword chip makes.
            Assert.Equal(SWORD, ((GoodsCompositeOrderListDTO)order.ParamList[0]).goodsList[0].goodsID);
            // The reply leaves 12 - 10 = 2 sword chips and one sword.
            Answer(order, new BaseDTO { _goodsAlterList = Alters(SWORD, 1, SWORD_CHIP, 2) });

            // With 2 of 10 chips left no second sword can be made, so the compound view closes;
            // its object is still read below.
            Assert.False(God.ViewManager.IsOpened(ViewKeys.COMPOUND_VIEW));
            Assert.Equal("2/10", Text(compound, "CompoundIconGrid/CompoundIcon(Clone)/NumLabel"));
            Click(package, "Tabs/EquipBtn");
            // The new sword heads the equipment tab.
            Assert.Equal(SWORD, package.transform.Find("Goods/Scroll/Grid").GetComponentsInChildren<PackageIconController>()[0].ItemID);
        }

        [Fact]
        public void AChipsDetailsListWhatItMakesAndWhereItIsGained()
        {
            GameObject package = OpenPackage();
            Click(package, "Tabs/ChipBtn");

            Click(package, "ChipAndSoulPanel/DescBtn");

            Transform scroll = ui.UIPanel.transform.Find("DetailsPanel(Clone)/Scroll");
            var sections = scroll.GetComponentsInChildren<DetailsItemController>();
            // The compound section comes before the gain way section.
            Assert.Equal(new[] { DetailsType.COMPOUND_GOODS, DetailsType.OUTPUT }, Array.ConvertAll(sections, section => section.DetailsType));
            Assert.Equal(SWORD, sections[0].GetComponentsInChildren<PackageIconController>()[0].ItemID);
            // The gain way's Name from OpenPackage shows in its description label.
            Assert.Equal("交换商店", Text(sections[1].gameObject, "Grid/Item(Clone)/GainWayIcon/DescLabel"));
        }

        [Fact]
        public void TheDetailsOfAChipWithoutGainWaysListWhatItMakes()
        {
            GameObject package = OpenPackage();
            // As the config rows without a get-way list leave it.
            DomainUtil.ItemModelOwner.GetModel<GoodsModel>(SHIELD_CHIP).GainWayList = null;
            Click(package, "Tabs/ChipBtn");
            // Index 1 on the chip tab is the shield chip, listed after the sword chip.
            Assert.True(UICamera.Click(package.transform.Find("Goods/Scroll/Grid").GetComponentsInChildren<PackageIconController>()[1].gameObject));

            Click(package, "ChipAndSoulPanel/DescBtn");

            var sections = ui.UIPanel.transform.Find("DetailsPanel(Clone)/Scroll").GetComponentsInChildren<DetailsItemController>();
            // Without gain ways the output section is left out and only the compound section
            // remains.
            Assert.Equal(new[] { DetailsType.COMPOUND_GOODS }, Array.ConvertAll(sections, section => section.DetailsType));
            Assert.Equal(SHIELD, sections[0].GetComponentsInChildren<PackageIconController>()[0].ItemID);
        }

        [Fact]
        public void GoodsWithoutASellPriceAreListedOutsideSellMode()
        {
            GameObject package = OpenPackage();
            // As the config rows of the wares leave it.
            DomainUtil.ItemModelOwner.GetModel<GoodsModel>(SHIELD_CHIP).SellPrice = 0;

            Click(package, "Tabs/ChipBtn");

            var icons = package.transform.Find("Goods/Scroll/Grid").GetComponentsInChildren<PackageIconController>();
            // Both chips stay listed in their usual order although the shield chip has no sell
            // price.
            Assert.Equal(new[] { SWORD_CHIP, SHIELD_CHIP }, Array.ConvertAll(icons, icon => icon.ItemID));
        }

        [Fact]
        public void AStackWhollyPickedForSaleAddsNoMoreWhenPickedAgain()
        {
            GameObject package = OpenPackage();
            // SellBtn turns the package to sell mode, where the first icon is expected to be the
            // box.
            Click(package, "SellBtn");
            Transform grid = package.transform.Find("Goods/Scroll/Grid");
            Assert.True(UICamera.Click(grid.GetComponentsInChildren<PackageIconController>()[0].gameObject));
            Frames();
            Transform batch = ui.UIPanel.transform.Find("BatchSellPanel(Clone)");
            // Max and then Sure pick all 5 boxes for sale.
            Click(batch.gameObject, "MaxBtn");
            Click(batch.gameObject, "SureBtn");
            Assert.Equal(5, DomainUtil.SellGoodsOwner.GetGoods(BOX).Number);

            // None left to pick: the view opens at 0 of 0, and taking one away stays there.
            Assert.True(UICamera.Click(grid.GetComponentsInChildren<PackageIconController>()[0].gameObject));
            Frames();
            Click(batch.gameObject, "SubBtn");
            // With all 5 picked, 0 remain to pick, and Sub does not go below 0.
            Assert.Equal("0/0", Text(batch.gameObject, "NumLabel"));
            Click(batch.gameObject, "SureBtn");

            // Sure on 0 adds nothing, so 5 stay picked.
            Assert.Equal(5, DomainUtil.SellGoodsOwner.GetGoods(BOX).Number);
        }
    }
}
