/*
 * Drives the shared resource-buy box and the lost-battle fail view through the game's own entry
 * points, then checks the widgets they build. The coin test opens the box, which queues a cost
 * request. It answers that request through its callback and ticks the engine loop so the box is
 * built. It then clicks buy and feeds the buy reply through MainSOHandler before reading the
 * labels again. The fail test fills a tips owner, opens a result view for a defeat and checks the
 * spawned view's sprite and rows. GodSetup must install the domain objects into God before any of
 * these calls.
 */
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The shared boxes of data/BoxUI and data/BattleUI as their callers open them: the resource-buy
    /// path (ConfirmBoxManager asks the cost, the coin box buys, MainSOHandler and DTOHandler take
    /// the reply) and the fail view of a lost battle.
    /// </summary>
    public class BoxTests
    {
        /// <summary>
        /// The DTOs carry resource types as plain ints, so the enum values are cast once here and
        /// reused for itemID, resType and resourcesType.
        /// </summary>
        const int COIN = (int)ResourcesType.COIN;
        const int DIAMOND = (int)ResourcesType.DIAMOND;

        /// <summary>The request queued last for the wire.</summary>
        static GodRequest Sent()
        {
            // Reflection reads GodServer's private sendQueue from God.Server. The value under the
            // highest int key is taken as the newest request, so call this right after the action
            // that sends and before anything else queues.
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            return queue.Values[queue.Count - 1];
        }

        /// <summary>
        /// A cost reply demanding 10 of DIAMOND: the coin test expects that 10 in DiamondLabel and
        /// reuses the body as the buy reply's nextCost.
        /// </summary>
        static ActionResultDTO Cost()
        {
            return new ActionResultDTO { action = (int)GodAction.RESOURCES_BUY_NOMAL,
                demandResultList = new List<DemandResultDTO> { new DemandResultDTO { itemID = DIAMOND, demandType = 1, expectValue = 10 } } };
        }

        static string Text(GameObject box, string path)
        {
            // Transform.Find returns null for a path that does not exist, so a wrong path fails
            // the test with a NullReferenceException rather than a failed assertion.
            return box.transform.Find(path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void TheCoinBoxShowsTheAskedCostAndABuyChangesTheCoinsByTheReply()
        {
            var models = new ItemModelOwner();
            // The coin model's BuyNum and the coins held are both 10000, so CoinLabel reading
            // "10000" does not show which of the two it comes from.
            models.AddModel(new ResourceModelImpl { ItemID = COIN, Alias = "COIN", Name = "金币", BuyNum = 10000 });
            models.AddModel(new ResourceModelImpl { ItemID = DIAMOND, Alias = "DIAMOND", Name = "钻石" });
            var resources = new ResourceOwner();
            var fighters = new FighterOwner();
            // The ValueConfig text sets BUY_COIN_LEVEL to 1, and the lord added next has level 1.
            GodSetup.InitOnData(new Dictionary<string, string> { { "ValueConfig", "BUY_COIN_LEVEL=1" } }, models, resources, fighters, new Player());
            fighters.UpdateFighter(new FighterDTO { id = 1, itemID = 1012000001, level = 1, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
            // buyMaxTime 10 is the denominator of the expected NumLabel count.
            resources.UpdateResource(new ResourcesDTO { resType = COIN, number = 10000, buyMaxTime = 10 });
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            // Sent reads from God.Server, so the server has to be registered before OpenConfirmBox
            // queues anything.
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new ResourcesService());
            GameObject box = null;
            // box is set only by the pop-box event, so it stays null until the box is actually
            // asked to open.
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Add(e => box = e.Args.Box);

            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
            GodRequest ask = Sent();
            Assert.Equal(ResourcesService.OPERATION_ID_GetBuyResourceCost, ask.HandlerID);
            Assert.Equal("COIN", ask.ParamList[0]);
            // Opening sends only the cost request, so no box exists before its reply.
            Assert.Null(box);
            // The reply goes straight into the request's own callback, with Request pointing back
            // at ask.
            ask.Callback(new GodResponse { HandlerID = ask.HandlerID, Result = 100, Body = Cost(), Request = ask });
            // Three ticks of 0.1 s give deferred work time to build the box before its labels are
            // read.
            for (int frame = 0; frame < 3; frame++)
            {
                EngineLoop.Tick(0.1f);
            }
            Assert.Equal("(今天可使用0/10)", Text(box, "NumLabel"));
            Assert.Equal("10", Text(box, "DiamondLabel"));
            Assert.Equal("10000", Text(box, "CoinLabel"));

            Assert.True(UICamera.Click(box.transform.Find("BuyBtn").gameObject));
            GodRequest buy = Sent();
            Assert.Equal(ResourcesService.OPERATION_ID_BuyResource, buy.HandlerID);
            // A buy sends the alias and a count of 1.
            Assert.Equal(new object[] { "COIN", 1 }, buy.ParamList.ToArray());
            // This reply goes through GodSetup.Deliver with MainSOHandler, not through a callback.
            // Its alter entry moves coins by +10000 to a current of 20000 and sets buyTime to 1,
            // which the asserts below read back from the owner and from NumLabel.
            GodSetup.Deliver(new MainSOHandler(), buy.HandlerID, new ResourcesBuyListDTO
            {
                resourcesType = COIN, nextCost = Cost(),
                buyList = new List<ResourcesBuyDTO> { new ResourcesBuyDTO { resType = COIN, buyTime = 1, buyMaxTime = 10, multiple = 1 } },
                _resourcesAlterList = new List<ResourcesAlterDTO> { new ResourcesAlterDTO { resType = COIN, alter = 10000, current = 20000, buyTime = 1, buyMaxTime = 10 } },
            });
            EngineLoop.Tick(0.1f);

            Assert.Equal(20000, resources.GetResourceNum(ResourcesType.COIN));
            Assert.Equal("(今天可使用1/10)", Text(box, "NumLabel"));
            // Assert.Single expects exactly one row, and the reply held a single buyList entry.
            Transform row = Assert.Single(box.GetComponentsInChildren<BuyCoinInfoItemController>()).transform;
            Assert.Equal("10000", Text(row.gameObject, "CoinLabel"));
        }

        [Fact]
        public void ALostBattlesResultOpensTheFailViewWithTheTips()
        {
            var tips = new BattleResultOwner();
            tips.TipsList.Add(new BattleFailTipsModel { ID = 1, Name = "升级武将", Desc = "提升武将等级" });
            tips.TipsList.Add(new BattleFailTipsModel { ID = 2, Name = "强化装备", Desc = "强化武将的装备" });
            // The config is empty here; only the tips owner is installed.
            GodSetup.InitOnData(new Dictionary<string, string>(), tips);
            // The fail view is later looked up as a child of this object by name, so the test
            // expects the view to attach under BattlePanel.
            GameObject panel = new GameObject("BattlePanel");

            // A defeat: mark NO_PASS with the defending camp as the winner.
            var lost = new BattleResultDTO { battlefieldID = 2, mark = (int)BattleMark.NO_PASS, winCamp = (int)Camp.DEFEND, battleType = (int)BattleType.NORMAL_CAMP };
            BattlefieldRoot.Create(null).OpenResultView(BattleResult.Create(lost));
            for (int frame = 0; frame < 3; frame++)
            {
                EngineLoop.Tick(0.1f);
            }

            // Unity names an instantiated prefab with a "(Clone)" suffix.
            Transform view = panel.transform.Find("BattleResultFailUI(Clone)");
            Assert.Equal("tiaozhanshibai", view.Find("WordIcon").GetComponent<UISprite>().spriteName);
            var rows = view.GetComponentsInChildren<BattleFailTipsItemController>();
            // The rows are expected in the order the tips were added to TipsList.
            Assert.Equal(new[] { "升级武将", "强化装备" }, System.Array.ConvertAll(rows, r => Text(r.gameObject, "NameLabel")));
            // The second tip has ID 2 and its icon sprite is expected as tips_2, so the sprite
            // name follows the tip's ID.
            Assert.Equal("tips_2", rows[1].transform.Find("Icon").GetComponent<UISprite>().spriteName);
        }
    }
}
