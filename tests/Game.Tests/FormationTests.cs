/*
 * Formation tests that register two formation models, a ViewManager, a GodServer that queues
 * requests, and BattleService. OpenFormation takes an Attr of parameters, and GetParam hands them
 * to FormationIDS.RequestBattle. Sent then reads the newest request from GodServer's non-public
 * send queue. The tab test loads the real FormationUI bundle from data/ and drives it with engine
 * ticks and clicks.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.formation;
using bralania.god.server;
using bralania.god.fighter;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The formation view's fight button (FormationRightPanelController) sends, through
    /// FormationIDS.RequestBattle, the battle operation of the formation that OpenFormation made
    /// current, with the parameters it was opened with.
    /// </summary>
    public class FormationTests
    {
        /// <summary>
        /// The campaign formation holds first in slot 0, 7 by default, and the colosseum defence
        /// holds 8 in slot 1. All other slots are 0.
        /// </summary>
        static FormationOwner Setup(long first = 7)
        {
            var models = new ItemModelOwner();
            models.AddModel(new FormationModelImpl { ItemID = (int)FormationID.CAMPAIGN, Alias = "TEST_CAMPAIGN", IndexList = new List<long> { first, 0, 0, 0, 0 } });
            models.AddModel(new FormationModelImpl { ItemID = (int)FormationID.COLOSSEO_DEF, Alias = "TEST_COLOSSEO_DEF", IndexList = new List<long> { 0, 8, 0, 0, 0 } });
            var owner = new FormationOwner();
            GodSetup.Init(models, owner, new FighterOwner());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.FORMATION_VIEW, null));
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(BattleService), new BattleService());
            return owner;
        }

        /// <summary>The request the fight button queued last for the wire.</summary>
        static GodRequest Sent()
        {
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            // The SortedList's last value, which is the request with the highest key.
            return queue.Values[queue.Count - 1];
        }

        [Fact]
        public void TheFightButtonSendsTheBattleOfTheOpenedFormationAndADefenceIsOnlySaved()
        {
            FormationOwner owner = Setup();
            var attr = new Attr();
            attr.Set("formationID", 1022000100);
            attr.Set("CampaingnLevelID", 1004000101);
            // The Attr values set here are what GetParam hands to RequestBattle.
            owner.OpenFormation(attr);

            FormationIDS.RequestBattle(FormationID.CAMPAIGN, owner.GetParam(), null);

            GodRequest request = Sent();
            // CAMPAIGN sends the campaign battle operation with the level ID as its first
            // parameter and the formation's slots in an EmbattleDTO.
            Assert.Equal(BattleService.OPERATION_ID_CampaignBattle, request.HandlerID);
            Assert.Equal(1004000101, request.ParamList[0]);
            Assert.Equal(new List<long> { 7, 0, 0, 0, 0 }, ((EmbattleDTO)request.ParamList[1]).fighterIndexs);

            attr = new Attr();
            attr.Set("formationID", 1022000300);
            owner.OpenFormation(attr);
            FormationIDS.RequestBattle(FormationID.COLOSSEO_DEF, owner.GetParam(), null);

            request = Sent();
            // The colosseum defence is only saved as an embattle. Its first parameter is the
            // formation ID as the string "1022000300", not a level.
            Assert.Equal(BattleService.OPERATION_ID_Embattle, request.HandlerID);
            Assert.Equal("1022000300", request.ParamList[0]);
            Assert.Equal(new List<long> { 0, 8, 0, 0, 0 }, ((EmbattleDTO)request.ParamList[1]).fighterIndexs);
        }

        /// <summary>
        /// The view's tabs (data/.../Formation/FormationUI.json) are toggles whose onChange hands the
        /// tab's button to FormationUIController's tab handler: the starting tab runs it as it starts,
        /// a tap on another tab moves the selection (the handlers set the tab labels' places).
        /// </summary>
        [Fact]
        public void TheViewsTabsCallTheirHandlersWithTheirButtons()
        {
            // Setup(0) leaves the campaign formation with no fighters.
            FormationOwner owner = Setup(0);
            var attr = new Attr();
            attr.Set("formationID", 1022000100);
            owner.OpenFormation(attr);
            string folder = Path.Combine(GodSetup.DataPath(), "StreamingAssets/StandaloneWindows/Formation");
            // The bundle is loaded straight from its StreamingAssets folder and the FormationUI
            // prefab is instantiated, without going through ViewManager.
            var view = (GameObject)Object.Instantiate(AssetBundle.LoadFromFile(folder).LoadAsset<GameObject>("FormationUI"));
            // One tick lets the starting tab run its handler. That handler puts AllBtn's label at
            // -5 and ShieldBtn's label at 5.
            EngineLoop.Tick(0.1f);
            Transform tabs = view.transform.Find("LeftPanel");
            Assert.Equal(-5f, tabs.Find("AllBtn/Label").localPosition.x);
            Assert.Equal(5f, tabs.Find("ShieldBtn/Label").localPosition.x);

            // Clicking ShieldBtn swaps the two label positions, which shows that the selection
            // moved.
            UICamera.Click(tabs.Find("ShieldBtn").gameObject);
            Assert.Equal(5f, tabs.Find("AllBtn/Label").localPosition.x);
            Assert.Equal(-5f, tabs.Find("ShieldBtn/Label").localPosition.x);
        }
    }
}
