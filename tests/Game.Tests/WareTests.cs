/*
 * Exercises wares worn by a lord. Models builds a model set and loads the Lua growth formulas;
 * Lord builds a fighter reply holding one crown at a chosen strengthen level; Run advances engine
 * frames. Tests feed replies through GodSetup.Deliver into WareSOHandler, drive the strengthen
 * panel instantiated from the ware asset bundle, and read sent requests from GodServer's private
 * send queue. Listeners and activated panels are removed or deactivated in finally blocks, so that
 * the shared context events do not carry them into later tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.core;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using bralania.god.player;
using bralania.god.server;
using bralania.god.ware;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class WareTests
    {
        /// <summary>
        /// Item ids of the lord, the crown ware, its one- and two-star goods, and the crown chip;
        /// Models and Lord tie these together by id and alias.
        /// </summary>
        const int LORD = 1021000001, CROWN = 1052000001, CROWN_1 = 1037005011, CROWN_2 = 1037005012, CHIP = 1037005101;

        /// <summary>
        /// The lord with an arm store of one crown, the crown's star goods and chips, and the
        /// growth formulas of data/Lua, as the ware config and its Lua class give them.
        /// </summary>
        static ItemModelOwner Models()
        {
            var models = new ItemModelOwner();
            // The lord's store alias names the arm store model, and that store's ware alias list
            // names the crown model.
            models.AddModel(new LordModel { ItemID = LORD, Alias = "LORD_MALE", WareArmStoreAlias = "WARE_ARM_STORE_1" });
            models.AddModel(new WareArmStoreModel { ItemID = 1079000001, Alias = "WARE_ARM_STORE_1", WareAliasList = new List<string> { "WARE_CROWN_1" }, FetterAliasList = new List<string>() });
            // WareStarLevelGoodsIDs is listed in the same order as WareStarLevelList, CROWN_1 then
            // CROWN_2; the single CHIP get way, with value "10", is what
            // GetWareGetWayList(WareGetWay.CHIP) returns later.
            models.AddModel(new WareModel { ItemID = CROWN, Alias = "WARE_CROWN_1", Name = "皇冠", WareType = "CROWN", WareStarLevelList = new List<int> { 1, 2 },
                WareStarLevelGoodsIDs = new List<int> { CROWN_1, CROWN_2 }, GetWayTypeList = new List<string> { "CHIP" }, GetWayValueList = new List<string> { "10" } });
            // Ten chips compose the one-star crown goods.
            models.AddModel(new GoodsModel { ItemID = CROWN_1, Alias = "GOODS_WARE_CROWN_1", Name = "1星皇冠", GoodsType = "WARE", Quality = "WHITE", WareStar = 1,
                CompositedCostAliasList = new List<string> { "GOODS_WARE_CHIP_CROWN" }, CompositedCostNumList = new List<int> { 10 } });
            // Each chip gives 10 star exp and costs 5 diamonds to buy; the diamond resource model
            // below supplies the name used in the buy text.
            models.AddModel(new GoodsModel { ItemID = CHIP, Alias = "GOODS_WARE_CHIP_CROWN", Name = "皇冠碎片", GoodsType = "WARE_CHIP", Quality = "GREEN", WareStarExp = 10,
                CompositeAliasList = new List<string> { "GOODS_WARE_CROWN_1" }, BuyCostAliasList = new List<string> { "DIAMOND" }, BuyCostNumList = new List<int> { 5 } });
            models.AddModel(new ResourceModelImpl { ItemID = (int)ResourcesType.DIAMOND, Alias = "DIAMOND", Name = "钻石" });
            // The growth formulas are read from data/Lua on every call and appended to the
            // LuaManager.Ins instance.
            LuaManager.Ins.AddLuaSrc("WareGrowthModel", File.ReadAllText(Path.Combine(Path.Combine(GodSetup.DataPath(), "Lua"), "WareGrowthModel.lua")));
            LuaManager.Ins.AppendSrcs();
            return models;
        }

        /// <summary>
        /// The crown sits at star 1 with 160 of 200 star exp, and its attack is 10 plus the
        /// strengthen level, so replies at different levels carry different abilities.
        /// </summary>
        static FighterDTO Lord(int strLevel)
        {
            return new FighterDTO
            {
                id = LORD, itemID = LORD, level = 1, fighterType = (int)FighterType.LORD, qualityID = 1, fightAbilitys = new FightAbilitysDTO { attack = 10 },
                wareList = new List<WareDTO> { new WareDTO { id = 10001, itemID = CROWN, fighterID = LORD, star = 1, starExp = 160, maxStarExp = 200,
                    qualityID = 1, strLevel = strLevel, abilitys = new FightAbilitysDTO { attack = 10 + strLevel } } },
            };
        }

        /// <summary>
        /// Ticks in 0.1 s steps while t stays below seconds. Float rounding of t can add or drop
        /// one step: Run(0.2f) ticks twice, and Run(1f) ticks ten times.
        /// </summary>
        static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += 0.1f)
            {
                EngineLoop.Tick(0.1f);
            }
        }

        [Fact]
        public void AOneKeyStrengthenReplyOpensThePopUpThatListsItsSteps()
        {
            var fighters = new FighterOwner();
            var resources = new ResourceOwner();
            GodSetup.InitOnData(new Dictionary<string, string>(), Models(), fighters, resources, new Player(), new WareOneKeyStrengthenResult());
            var icons = new GameObject("IconManager");
            // The icon object stays inactive, so the GodIconManager added to it does not run Awake
            // during the test.
            icons.SetActive(false);
            God.IconManager = icons.AddComponent<GodIconManager>();
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new WareService());
            fighters.UpdateFighter(Lord(0));
            // 10000 coins cover the strengthen steps, each of which expects 1000 coins.
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.COIN, number = 10000 });
            GameObject box = null;
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Add(e => box = e.Args.Box);
            // The strengthen tab of the ware view, as its toggle shows it.
            GameObject view = AssetBundle.LoadFromFile(God.Paths.AssetPlatform + "/" + WareAssetBundleName.WARE_PANEL).LoadAsset<GameObject>("WarePanel");
            // Only the strengthen tab is cloned and activated, not the whole ware panel.
            GameObject panel = Object.Instantiate(view.transform.Find("Right/StrengthenPanel").gameObject);
            panel.SetActive(true);
            try
            {
                Run(0.2f);
                // The click event picks the crown as the ware the panel works on; the one-key
                // button then sends the lord id, the ware id 10001 and a third value of 5.
                WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Trigger(this, ClickWareEquipEventArgs.Create(fighters.GetFighter(LORD).GetWareByItemID(CROWN)));
                Assert.True(UICamera.Click(panel.transform.Find("OneKeyStrengthenBtn").gameObject));
                var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                GodRequest sent = queue.Values[queue.Count - 1];
                Assert.Equal(new object[] { (long)LORD, 10001L, 5 }, sent.ParamList.ToArray());

                // One step whose demand is 1000 coins, reused for both steps of the reply.
                var step = new ActionResultDTO { demandResultList = new List<DemandResultDTO> { new DemandResultDTO { itemID = (int)ResourcesType.COIN, demandType = 1, expectValue = 1000 } } };
                var reply = new WareOneKeyStrengthenResultDTO { fighter = Lord(2), strengthenResultList = new List<WareStrengthenResultDTO> {
                    new WareStrengthenResultDTO { upLevel = 1, level = 1, strengthenResult = step }, new WareStrengthenResultDTO { upLevel = 1, level = 2, strengthenResult = step } } };
                // The reply goes to WareSOHandler and then to the sent request's own callback,
                // with result 100.
                GodSetup.Deliver(new WareSOHandler(), sent.HandlerID, reply);
                sent.Callback(new GodResponse { HandlerID = sent.HandlerID, Result = 100, Body = reply, Request = sent });
                Run(0.2f);

                string steps = box.transform.Find("ScrollView/Label").GetComponent<UILabel>().text;
                // Two steps in the reply give two lines in the pop-up; the line for the second
                // step names level 2 inside a color tag.
                Assert.Equal(2, steps.Split('\n').Length);
                Assert.Contains("强化至[fcff00]2级", steps);
                Assert.Equal("已达到强化上限,一键强化结束", box.transform.Find("DescLabel").GetComponent<UILabel>().text);
            }
            finally
            {
                // Closed, and the handler's delayed refresh run out, before the next test.
                panel.SetActive(false);
                Run(1f);
            }
        }

        [Fact]
        public void AStrengthenReplyTellsItsStepAtOnceAndTheWareViewsASecondLater()
        {
            var fighters = new FighterOwner();
            var result = new WareOneKeyStrengthenResult();
            GodSetup.Init(Models(), fighters, result);
            fighters.UpdateFighter(Lord(0));
            int told = 0, updated = 0;
            // Held in variables so that the finally block can remove exactly these delegates. One
            // counts the immediate result event, the other the later update event.
            System.Action<EventInfo<System.EventArgs, object>> onResult = e => told++, onUpdate = e => updated++;
            WareEventsEX.GetWareEvents(God.Context).onChangedWareStrengthenResult.Add(onResult);
            WareEventsEX.GetWareEvents(God.Context).onUpdate.Add(onUpdate);
            try
            {
                GodSetup.Deliver(new WareSOHandler(), WareService.OPERATION_ID_Strengthen, new WareStrengthenResultDTO { upLevel = 1, level = 1, fighter = Lord(1), strengthenResult = new ActionResultDTO() });
                Assert.Equal(1, told);
                // The result holder has only this step, at level 1, and the lord's crown already
                // has strengthen level 1 from the fighter in the reply.
                Assert.Equal(1, Assert.Single(result.WareStrengthenResultList).Level);
                Assert.Equal(1, fighters.GetFighter(LORD).GetWareByItemID(CROWN).Ware.StrLevel);
                // Together these runs show the update coming after 0.5 s of frames but within
                // about 1.2 s.
                Run(0.5f);
                Assert.Equal(0, updated);
                Run(0.7f);
                Assert.Equal(1, updated);
            }
            finally
            {
                WareEventsEX.GetWareEvents(God.Context).onChangedWareStrengthenResult.Remove(onResult);
                WareEventsEX.GetWareEvents(God.Context).onUpdate.Remove(onUpdate);
            }
        }

        [Fact]
        public void ChosenChipsPreviewTheNextStarAndAreTheUpgradesCost()
        {
            var fighters = new FighterOwner();
            var goods = new GoodsOwner();
            var store = new WareMaterialStore();
            GodSetup.Init(Models(), fighters, goods, store);
            fighters.UpdateFighter(Lord(0));
            // Five chips are owned, the same number that is chosen below.
            goods.updateGoods(new GoodsAlterDTO { itemID = CHIP, current = 5 });
            FighterWare crown = fighters.GetFighter(LORD).GetWareByItemID(CROWN);

            // 160 of 200 and five chips of 10: star 2 with 10 of its 300.
            store.SetMaterial(CHIP, 5);
            long exp, maxExp;
            int star;
            store.GetUpdateStarPreviewExpInfo(crown, out exp, out maxExp, out star);
            Assert.Equal(new long[] { 2, 10, 300 }, new long[] { star, exp, maxExp });
            // The chosen chips give 5 × 10 = 50 star exp, and the upgrade cost for that exp is
            // expected to be 500.
            Assert.Equal(500, crown.WareModel.GetUpgradeStarCost(store.GetMaterialUpgradeStarExp()));
            // The five chosen chips are the only cost entry.
            CostGoodsDTO cost = Assert.Single(store.GetCostGoodsListDTO().goodsList);
            Assert.Equal(new[] { CHIP, 5 }, new[] { cost.goodsItemID, cost.number });

            // The chip way of the crown: ten chips make its one-star goods; the five missing cost 25 diamonds.
            GetWay way = Assert.Single(crown.WareModel.GetWareGetWayList(WareGetWay.CHIP));
            Assert.Equal(new[] { CHIP, CROWN_1, 5 }, new[] { way.ChipGoodsItemID, way.CompositedGoodsItemID, way.BuyNum });
            Assert.Equal("是否花费25钻石购买5个皇冠碎片，确认后购买碎片", way.BuyDesc);
        }

        [Fact]
        public void PuttingOnAWareAnnouncesTheSelectedFightersGainsAndAFailedReplyChangesNothing()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            FighterTests.Receive(FighterTests.Fighter(10, 300, 1200));
            // The selected fighter is the one whose gains the put-on reply is expected to
            // announce.
            owner.SelectedFighter = owner.GetFighter(FighterTests.ID);
            FighterAbilityChangedArgs changed = null;
            System.Action<EventInfo<FighterAbilityChangedArgs, object>> listener = info => { changed = info.Args; };
            FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Add(listener);
            var handler = new WareSOHandler();
            try
            {
                // The transfer handler reads any reply it is given: only the listener's filter
                // keeps a failed one out.
                GodSetup.Deliver(handler, WareService.OPERATION_ID_Transfer, new FighterListDTO { fighterList = new List<FighterDTO> { FighterTests.Fighter(10, 320, 1350) } }, 101);
                Assert.Null(changed);
                // After the failed transfer, max HP is still the 1200 from the first reply.
                Assert.Equal(1200, owner.GetFighter(FighterTests.ID).GetAbilityValue(FightAbility.MAX_HP));

                // A put-on reply raising max HP from 1200 to 1350 should be announced as a single
                // gain of 150.
                GodSetup.Deliver(handler, WareService.OPERATION_ID_PutOn, FighterTests.Fighter(10, 320, 1350));
            }
            finally
            {
                FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Remove(listener);
            }

            // The listener is already removed here, but changed keeps the args it captured.
            Assert.Equal(FighterTests.ID, changed.FighterID);
            Ability gain = Assert.Single(changed.GetAbilityList());
            Assert.Equal(FightAbility.MAX_HP, gain.GetAbilityType());
            Assert.Equal(150, gain.GetValue());
            Assert.Equal(1350, owner.GetFighter(FighterTests.ID).GetAbilityValue(FightAbility.MAX_HP));
        }

        [Fact]
        public void AfterTheFighterIsSwitchedTheStrengthenTabKeepsHimWhenTheWaresRefresh()
        {
            var fighters = new FighterOwner();
            var resources = new ResourceOwner();
            GodSetup.InitOnData(new Dictionary<string, string>(), Models(), fighters, resources, new Player(), new WareOneKeyStrengthenResult());
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.COIN, number = 10000 });
            fighters.UpdateFighter(Lord(0));
            // A copy of the lord with id LORD + 1, whose crown names the copy as its fighter.
            FighterDTO second = Lord(0);
            second.id = LORD + 1;
            second.wareList[0].fighterID = LORD + 1;
            fighters.UpdateFighter(second);
            GameObject view = AssetBundle.LoadFromFile(God.Paths.AssetPlatform + "/" + WareAssetBundleName.WARE_PANEL).LoadAsset<GameObject>("WarePanel");
            GameObject panel = Object.Instantiate(view.transform.Find("Right/StrengthenPanel").gameObject);
            panel.SetActive(true);
            try
            {
                Run(0.2f);
                WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Trigger(this, ClickWareEquipEventArgs.Create(fighters.GetFighter(LORD).GetWareByItemID(CROWN)));

                // The selected fighter is switched after the crown of the first lord was clicked;
                // the refresh must then show the newly selected fighter.
                fighters.SelectedFighter = fighters.GetFighter((long)LORD + 1);
                // The refresh that follows a ware reply.
                WareEventsEX.GetWareEvents(God.Context).onUpdate.Trigger(this, null);

                Assert.Equal((long)LORD + 1, panel.GetComponent<WareStrengthenPanelController>().Fighter.ID);
            }
            finally
            {
                panel.SetActive(false);
            }
        }
    }
}
