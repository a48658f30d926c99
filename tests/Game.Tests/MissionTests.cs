/*
 * Feeds mission alterations to a MissionOwner through GodSetup.Deliver and checks the owner's
 * missions, lists and finished flags, then the views that a claim and a mission's go-to open.
 * Setup registers one DAILY and one GOAL mission model and an empty ValueConfig text. Alter wraps
 * one alteration in a BaseDTO, and Mission builds mission data with a single condition out of 10.
 * Every reply goes in under the AccpetMission or ReceiveMissionReward operation id, with null as
 * the handler. The last test builds a mission panel and one row by hand and registers the panel as
 * a view, so clicking the row runs the real view open and close.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.mission;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MissionTests
    {
        private const int DAILY_ID = 1031000001;
        private const int GOAL_ID = 1031000002;

        private static MissionOwner Setup()
        {
            ItemModelOwner models = new ItemModelOwner();
            models.AddModel(new MissionModelImpl { ItemID = DAILY_ID, Alias = "daily", Type = "DAILY", Priority = 1 });
            models.AddModel(new MissionModelImpl { ItemID = GOAL_ID, Alias = "goal", Type = "GOAL", Priority = 1 });
            MissionOwner owner = new MissionOwner();
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "" } }, models, owner);
            return owner;
        }

        /// <summary>
        /// The mission data may be null, which the tests use for an alteration that carries only a
        /// state.
        /// </summary>
        private static BaseDTO Alter(int itemID, MissionState state, MissionDTO mission)
        {
            var alter = new MissionAlterDTO { __itemID__ = itemID, __missionState__ = (int)state, __mission__ = mission };
            return new BaseDTO { ___missionAlterList__ = new List<MissionAlterDTO> { alter } };
        }

        private static MissionDTO Mission(int itemID, MissionState state, int current)
        {
            // Every condition made here expects 10, so current 10 meets it and 3 does not.
            var condition = new MissionConditionDTO { __current__ = current, __expect__ = 10 };
            return new MissionDTO { __itemID__ = itemID, __missionState__ = (int)state, __conditions__ = new List<MissionConditionDTO> { condition } };
        }

        [Fact]
        public void AReplysAlterationGivesTheMissionItsNewStateAndCondition()
        {
            MissionOwner owner = Setup();
            // Accepted with 3 of 10 done, the daily mission counts as accepted but not finished.
            GodSetup.Deliver(null, MissionService.OPERATION_ID_AccpetMission, Alter(DAILY_ID, MissionState.ACCEPTED, Mission(DAILY_ID, MissionState.ACCEPTED, 3)));
            Assert.True(owner.GetMission(DAILY_ID).Accepted);
            Assert.False(owner.HasFinishedMission(MissionType.DAILY));

            // The same mission arrives again, finished with 10 of 10, replacing its state and
            // condition.
            GodSetup.Deliver(null, MissionService.OPERATION_ID_AccpetMission, Alter(DAILY_ID, MissionState.FINISHED, Mission(DAILY_ID, MissionState.FINISHED, 10)));

            Mission mission = owner.GetMission(DAILY_ID);
            Assert.True(mission.Finished);
            Assert.Equal(10, mission.GetFirstCondition().CurrentNum);
            Assert.True(owner.HasFinishedMission(MissionType.DAILY));
        }

        [Fact]
        public void AnAlterationOfAnUnknownMissionWithoutItsDataIsIgnored()
        {
            MissionOwner owner = Setup();

            // The GOAL mission was never received and this alteration carries no mission data, so
            // the owner is expected to add nothing.
            GodSetup.Deliver(null, MissionService.OPERATION_ID_AccpetMission, Alter(GOAL_ID, MissionState.FINISHED, null));

            Assert.False(owner.HasMission(GOAL_ID));
            Assert.Empty(owner.GetMissionList(MissionType.GOAL));
        }

        [Fact]
        public void AClaimedDailyMissionOpensTheRewardViewAndLeavesTheList()
        {
            MissionOwner owner = Setup();
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            // The reward view is registered as a box with no root loader.
            God.ViewManager.Register(new View(ViewKeys.MISSION_REWARD_VIEW, null, ViewType.BOX));
            List<string> opened = new List<string>();
            God.Events.View.onOpen.Add(info => opened.Add(info.Sender.Key));
            // The daily mission is finished first, before the reward alteration arrives.
            GodSetup.Deliver(null, MissionService.OPERATION_ID_AccpetMission, Alter(DAILY_ID, MissionState.FINISHED, Mission(DAILY_ID, MissionState.FINISHED, 10)));

            // The REWARDED alteration carries no mission data. After one tick it is expected to
            // have opened the reward view and dropped the mission from the daily list.
            GodSetup.Deliver(null, MissionService.OPERATION_ID_ReceiveMissionReward, Alter(DAILY_ID, MissionState.REWARDED, null));
            EngineLoop.Tick(0.1f);

            Assert.Equal(new[] { ViewKeys.MISSION_REWARD_VIEW }, opened.ToArray());
            Assert.Empty(owner.GetMissionList(MissionType.DAILY));
        }

        /// <summary>
        /// Passing false to SetParent keeps the child's local position, rotation and scale under
        /// the parent.
        /// </summary>
        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        [Fact]
        public void AMissionsGoToHidesItsPanelUntilTheViewItOpenedCloses()
        {
            Setup();
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            GameObject panelRoot = new GameObject("DailyMissionPanel");
            // The panel root starts inactive and becomes the daily mission view's root through
            // GameObjectViewRootLoader.
            panelRoot.SetActive(false);
            MissionPanelController panel = panelRoot.AddComponent<MissionPanelController>();
            panel.closeBtn = Child(panelRoot, "CloseBtn");
            panel.grid = Child(panelRoot, "Grid");
            panel.grid.AddComponent<UIGrid>();
            panel.MissionType = MissionType.DAILY;
            // The row gets the title, condition label, award button, finish icon and award grid
            // that its controller's fields name.
            MissionActivityItemController row = Child(panel.grid, "Item").AddComponent<MissionActivityItemController>();
            row.title = Child(row.gameObject, "Title");
            row.title.AddComponent<UILabel>();
            row.conditionLabel = Child(row.gameObject, "ConditionLabel");
            row.conditionLabel.AddComponent<UILabel>();
            row.getAwardBtn = Child(row.gameObject, "GetAwardBtn");
            row.getAwardBtn.AddComponent<UIButton>();
            row.finishIcon = Child(row.gameObject, "FinishIcon");
            row.grid = Child(row.gameObject, "AwardGrid");
            row.grid.AddComponent<UIGrid>();
            GameObject mailRoot = new GameObject("MailPanel");
            // The daily mission view is a panel and the mail view a box, each with its own root
            // object.
            God.ViewManager.Register(new View(ViewKeys.DAILY_MISSION_VIEW, new GameObjectViewRootLoader(panelRoot), ViewType.PANEL).SetAttr("NO_BG", true));
            God.ViewManager.Register(new View(ViewKeys.MAIL_VIEW, new GameObjectViewRootLoader(mailRoot), ViewType.BOX));
            God.ViewManager.OpenView(ViewKeys.DAILY_MISSION_VIEW);
            // Two ticks let the daily view open before the row is filled.
            EngineLoop.Tick(0.1f);
            EngineLoop.Tick(0.1f);
            // OPEN_VIEW with MAIL_VIEW as its parameter is the go-to the row's click is expected
            // to run.
            MissionModelImpl model = new MissionModelImpl { ItemID = 1031000003, Name = "mail", Type = "DAILY", OperationType = "OPEN_VIEW", OperationParam = new List<string> { ViewKeys.MAIL_VIEW } };
            row.UpdateData(model, MissionState.ACCEPTED, null);

            Assert.True(UICamera.Click(row.gameObject));
            EngineLoop.Tick(0.1f);
            EngineLoop.Tick(0.1f);
            Assert.True(God.ViewManager.IsOpened(ViewKeys.MAIL_VIEW));
            // While the mail view is open, the daily panel's root is expected to be inactive.
            Assert.False(panelRoot.activeSelf);

            God.ViewManager.CloseView(ViewKeys.MAIL_VIEW);
            EngineLoop.Tick(0.1f);
            // Closing the mail view and one tick are expected to make the panel active again.
            Assert.True(panelRoot.activeSelf);
        }
    }
}
