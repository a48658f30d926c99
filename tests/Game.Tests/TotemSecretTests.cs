/*
 * Two paths are checked for the totem secret. The first feeds an info reply with a space time of
 * 60000, then a battle settle reply carrying a totem secret update of 0, and checks that the
 * cooldown starts and then ends. The second builds a lord at level 20 with no challenge times, two
 * guards limited to levels 20 and 30 that share one monster team, and a totem secret formation
 * model. It loads the panel and clicks the challenge with no times and then with one, checks the
 * battle request the formation sends, and finally selects the higher guard.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.module.fighter;
using bralania.god.player;
using bralania.god.server;
using bralania.god.totemsecret;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TotemSecretTests
    {
        [Fact]
        public void TheChallengeCooldownComesFromTheInfoReplyAndEndsWithTheBattlesUpdate()
        {
            var owner = new TotemSecretOwner();
            GodSetup.Init(owner);
            GodSetup.Deliver(new TotemSecretSOHandler(), TotemSecretService.OPERATION_ID_GetTotemSecretInfo, new TotemSecretDTO { spaceTime = 60000 });
            Assert.True(owner.HasSpaceTime());

            var result = new BattleResultDTO();
            result._totemSecretUpdate = new TotemSecretDTO { spaceTime = 0 };
            // The handler is null: the update rides on the battle result and is applied from
            // there.
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.False(owner.HasSpaceTime());
        }

        /// <summary>
        /// The panel (data/.../TotemSecretPanel/TotemSecretPanel.json) selects the last guard the lord's
        /// level enters; its challenge tips while no times are left, else opens the totem secret
        /// formation, whose fight sends the totem secret battle of that guard. A guard above the lord's
        /// level can't be challenged.
        /// </summary>
        [Fact]
        public void TheChallengeFightsTheSelectedGuardWhileTimesAreLeft()
        {
            var models = new ItemModelOwner();
            var resources = new ResourceOwner();
            var formations = new FormationOwner();
            var fighters = new FighterOwner();
            GodSetup.InitOnData(new Dictionary<string, string>(), new TotemSecretOwner(), models, resources, formations, fighters, new Player());
            // A random file name gives this run its own local data store.
            God.LocalData = LocalData.Create(Path.GetRandomFileName());
            // Both guards name this team by its alias in Monster.
            models.AddModel(new GodMonsterTeamModel { ItemID = 1029000001, Alias = "TEST_TEAM", PreviewAwardList = new List<string>() });
            models.AddModel(new TotemSecretModel { ItemID = 1060000001, Alias = "TEST_GUARD_1", LimitLevel = 20, Monster = "TEST_TEAM" });
            models.AddModel(new TotemSecretModel { ItemID = 1060000002, Alias = "TEST_GUARD_2", LimitLevel = 30, Monster = "TEST_TEAM" });
            models.AddModel(new FormationModelImpl { ItemID = (int)FormationID.TOTEM_SECRET, Alias = "TEST_TOTEM_SECRET", IndexList = new List<long> { 0, 0, 0, 0, 0, 0 } });
            fighters.UpdateFighter(new FighterDTO { id = 1, level = 20, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
            // Zero times makes the first challenge click end in the tip.
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.TOTEM_SECRET_TIMES, number = 0 });
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.FORMATION_VIEW, null));
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new BattleService());
            var tips = new List<string>();
            God.Context.GetMainEvents().onRequestTipBoxOpen.Add(info => tips.Add(info.Args.Tip));
            GameObject view = GodSetup.Loaded(God.AS.Load<GameObject>("TotemSecretPanel", "TotemSecretPanel"));
            EngineLoop.Tick(0.1f);
            EngineLoop.Tick(0.1f);
            try
            {
                GameObject challenge = view.transform.Find("ChallangeBtn").gameObject;
                // Click returns whether the button took the click; at the end it is expected to
                // return false.
                Assert.True(UICamera.Click(challenge));
                Assert.Equal(new[] { "次数不足" }, tips.ToArray());

                resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.TOTEM_SECRET_TIMES, number = 1 });
                Assert.True(UICamera.Click(challenge));
                Assert.Equal((int)FormationID.TOTEM_SECRET, formations.GetCurFormation().ItemID);
                // The test sends the fight itself, as the formation's fight would, with the
                // current formation's parameters.
                FormationIDS.RequestBattle(FormationID.TOTEM_SECRET, formations.GetParam(), null);
                var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                GodRequest sent = queue.Values[queue.Count - 1];
                Assert.Equal(BattleService.OPERATION_ID_TotemSecretBattle, sent.HandlerID);
                // The second parameter is guard 1060000001, whose limit of 20 makes it the last
                // guard the lord's level reaches.
                Assert.Equal(1060000001, sent.ParamList[1]);

                Transform grid = view.transform.Find("ScrollView/ItemGrid");
                // Grid child 1 is the second guard, whose limit of 30 is above the lord's level of
                // 20.
                Assert.True(UICamera.Click(grid.GetChild(1).gameObject));
                Assert.False(UICamera.Click(challenge));
            }
            finally
            {
                // The view leaves the shared events it listens to.
                view.SetActive(false);
            }
        }
    }
}
