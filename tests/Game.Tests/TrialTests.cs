/*
 * Checks trial state and the trial panel by feeding replies through GodSetup.Deliver, into
 * TrialSOHandler and into the battle settle operation, then reading TrialOwner, the panel's grid,
 * the raised tips and the GodServer send queue. The first test needs no view. The second builds
 * models, resources, formations, a view manager, a server and the battle service, so that the
 * panel, the formation and the battle request can all run. Engine frames are advanced with
 * EngineLoop.Tick so that UI work following a reply is done before the asserts.
 */
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.main;
using bralania.god.server;
using bralania.god.trial;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The trials of a classify come from TrialSOHandler; a trial battle's alteration (DTOHandler)
    /// gives the fought trial its remaining times.
    /// </summary>
    public class TrialTests
    {
        /// <summary>
        /// Builds an open, level-1 trial reply for one item with the given remaining times; a
        /// caller changes other fields, such as spaceTime, afterwards when a case needs them.
        /// </summary>
        static TrialDTO Trial(int itemID, int remainTimes)
        {
            return new TrialDTO { itemID = itemID, open = true, remainTimes = remainTimes, level = 1 };
        }

        [Fact]
        public void ClassifyInfoListsTheTrialsAndABattleAlterationKeepsTheirClassify()
        {
            var owner = new TrialOwner();
            GodSetup.Init(owner);
            var handler = new TrialSOHandler();
            // Two classify replies, each listing its trials out of item order.
            GodSetup.Deliver(handler, TrialService.OPERATION_ID_GetTrialClassifyInfo, new TrialInfoDTO { classify = (int)TrialClassify.DAILY_HUNTING,
                trialList = new List<TrialDTO> { Trial(12, 3), Trial(3, 3) } });
            GodSetup.Deliver(handler, TrialService.OPERATION_ID_GetTrialClassifyInfo, new TrialInfoDTO { classify = (int)TrialClassify.DAILY_EXPERIENCE,
                trialList = new List<TrialDTO> { Trial(7, 3), Trial(5, 3) } });

            List<TrialInfo> trials = owner.GetTrialList();
            // The expected list holds only 5 and 7, the items of the second, experience reply, in
            // ascending order even though they were sent as 7 then 5.
            Assert.Equal(new[] { 5, 7 }, trials.ConvertAll(t => t.ItemID).ToArray());
            // The trial for item 5 is selected before the battle settles.
            owner.SelectTrialInfo = trials[0];

            var result = new BattleResultDTO();
            // The alteration lowers item 5 from 3 remaining times to 2 and carries no classify of
            // its own.
            result._trialAlterList = new List<TrialDTO> { Trial(5, 2) };
            // The settle reply is delivered with a null handler object to the battle settle
            // operation.
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.Equal(2, owner.GetTrialByItemID(5).RemainTimes);
            // The classify still comes from the earlier experience reply, not from the alteration.
            Assert.Equal(TrialClassify.DAILY_EXPERIENCE, owner.GetTrialByItemID(5).Classify);
        }

        /// <summary>
        /// The daily panel (data/.../TrialPanel/TrialPanel.json) lists the trials of the reply; a trial
        /// still cooling down only tips, an open one opens the formation of its trial type, whose fight
        /// sends the trial battle of that trial.
        /// </summary>
        [Fact]
        public void AnOpenTrialsChallengeOpensTheFormationOfItsTypeAndItsFightSendsThatTrial()
        {
            var models = new ItemModelOwner();
            var resources = new ResourceOwner();
            var formations = new FormationOwner();
            GodSetup.InitOnData(new Dictionary<string, string>(), new TrialOwner(), models, resources, formations, new FighterOwner());
            models.AddModel(new ResourceModelImpl { ItemID = (int)ResourcesType.ENERGY, Alias = "ENERGY" });
            foreach (int id in new[] { 1049000001, 1049000002 })
            {
                // Two CANYOU trials, each with two total times and a challenge cost of 10 ENERGY;
                // the formation model registered under FormationID.CANYOU is the one the open
                // trial's type is expected to lead to.
                models.AddModel(new TrialModel { ItemID = id, Alias = "TRIAL_" + id, Type = "CANYOU", TotalTimes = 2, ChallangeCostAliasList = new List<string> { "ENERGY" },
                    ChallangeCostNumList = new List<int> { 10 } });
            }
            models.AddModel(new FormationModelImpl { ItemID = (int)FormationID.CANYOU, Alias = "TEST_CANYOU", IndexList = new List<long> { 0, 0, 0, 0, 0, 0 } });
            // 60 energy covers the 10-point challenge cost.
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.ENERGY, number = 60 });
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.FORMATION_VIEW, null));
            // A GodServer on a fresh NetClient, whose queued outgoing requests are read later by
            // reflection.
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new BattleService());
            var tips = new List<string>();
            // Tips are collected so that the cooling-down click can be checked.
            God.Context.GetMainEvents().onRequestTipBoxOpen.Add(info => tips.Add(info.Args.Tip));
            GameObject view = GodSetup.Loaded(God.AS.Load<GameObject>("TrialPanel", "TrialPanel"));
            view.GetComponent<TrialPanelController>().TrialClassify = TrialClassify.DAILY_EXPERIENCE;
            try
            {
                TrialDTO cooling = Trial(1049000001, 1);
                // A positive spaceTime marks the first trial as still cooling down; the second
                // trial keeps the default.
                cooling.spaceTime = 600000;
                GodSetup.Deliver(new TrialSOHandler(), TrialService.OPERATION_ID_GetTrialClassifyInfo, new TrialInfoDTO { classify = (int)TrialClassify.DAILY_EXPERIENCE,
                    trialList = new List<TrialDTO> { cooling, Trial(1049000002, 2) } });
                // Three 0.1 s ticks let the panel build its grid from the reply.
                for (int i = 0; i < 3; i++)
                {
                    EngineLoop.Tick(0.1f);
                }
                Transform grid = view.transform.Find("DailyPanel/Grid");
                Assert.Equal(2, grid.childCount);

                Assert.True(UICamera.Click(grid.GetChild(0).Find("LevelBtn").gameObject));
                Assert.Equal(new[] { "挑战时间未冷却" }, tips.ToArray());

                Assert.True(UICamera.Click(grid.GetChild(1).Find("LevelBtn").gameObject));
                Assert.Equal((int)FormationID.CANYOU, formations.GetCurFormation().ItemID);
                // The fight is requested directly with the current formation's parameters rather
                // than through a button, and the newest queued request is then checked.
                FormationIDS.RequestBattle(FormationID.CANYOU, formations.GetParam(), null);
                // sendQueue is private, so reading it ties the test to that field's name and to
                // its SortedList type.
                var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                // The entry with the highest key in the sorted list is taken as the newest
                // request.
                GodRequest sent = queue.Values[queue.Count - 1];
                Assert.Equal(BattleService.OPERATION_ID_TrialBattle, sent.HandlerID);
                Assert.Equal(1049000002, sent.ParamList[0]);
            }
            finally
            {
                // The view leaves the shared trial events it listens to.
                view.SetActive(false);
            }
        }
    }
}
