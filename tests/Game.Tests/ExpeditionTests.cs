/*
 * Feeds expedition and battle replies to ExpeditionSOHandler, and to the settle path, through
 * GodSetup.Deliver. It checks ExpeditionOwner's stages, reset cost, mystical levels and events.
 * One test instead drives FormationOwner and reads GodServer's private send queue to see the
 * battle request that the expedition formation queues. Level and Mystical give each stage an ID of
 * ten times its guard team id, so the assertions identify stages by TeamID.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.campaign;
using bralania.god.expedition;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class ExpeditionTests
    {
        static ExpeditionLevelsDTO Level(long teamID, int node, LevelsState state)
        {
            return new ExpeditionLevelsDTO { ID = teamID * 10, node = node, state = (int)state,
                guard = new TeamInfoDTO { id = teamID, formations = new List<FormationInfoDTO>() } };
        }

        static ExpeditionDTO Info(int resetTimes, params ExpeditionLevelsDTO[] levels)
        {
            // Every info has an empty mystical list, a max revive of 3 and an empty reset cost;
            // only the reset count and the levels vary.
            return new ExpeditionDTO { challangeLevelsList = new ExpeditionChallangeLevelsListDTO(), levelsList = new List<ExpeditionLevelsDTO>(levels),
                maxRevive = 3, resetTimes = resetTimes, resetCost = new ActionResultDTO() };
        }

        [Fact]
        public void TheCurrentStageIsTheOneBeforeTheFirstLockedAndAResetReplacesTheStages()
        {
            var owner = new ExpeditionOwner();
            GodSetup.Init(owner);
            var handler = new ExpeditionSOHandler();
            // Levels arrive out of node order: node 3 locked, node 1 passed, node 2 normal. The
            // current stage is node 2, team 2, the one just before the first locked node. With 0
            // resets, no reset cost is due.
            GodSetup.Deliver(handler, ExpeditionService.OPERATION_ID_GetExpeditionInfo, Info(0, Level(3, 3, LevelsState.LOCK), Level(1, 1, LevelsState.PASS), Level(2, 2, LevelsState.NORMAL)));
            Assert.Equal(2, owner.GetCurrentChallangeLevelsInfo().TeamID);
            Assert.False(owner.IsNeedResetCost());

            // The reset reply replaces every stage. Team 2's stage is gone, team 4's single stage
            // becomes current, and resetTimes 1 makes a reset cost due.
            GodSetup.Deliver(handler, ExpeditionService.OPERATION_ID_ResetExpedition, Info(1, Level(4, 1, LevelsState.NORMAL)));

            Assert.False(owner.HasExpeditionLevel(2));
            Assert.Equal(4, owner.GetCurrentChallangeLevelsInfo().TeamID);
            Assert.True(owner.IsNeedResetCost());
        }

        /// <summary>
        /// An expedition info reply without mystical levels (107101 with no challangeLevelsList)
        /// still fills the stages and announces the change.
        /// </summary>
        [Fact]
        public void AnInfoReplyWithoutMysticalLevelsStillFillsTheStagesAndAnnouncesThem()
        {
            var owner = new ExpeditionOwner();
            GodSetup.Init(owner);
            int changed = 0;
            System.Action<bralania.core.EventInfo<System.EventArgs, object>> listener = e => changed++;
            ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Add(listener);
            try
            {
                ExpeditionDTO info = Info(0, Level(1, 1, LevelsState.PASS), Level(2, 2, LevelsState.NORMAL));
                // With the mystical list removed, the handler must still fill the stages.
                info.challangeLevelsList = null;
                GodSetup.Deliver(new ExpeditionSOHandler(), ExpeditionService.OPERATION_ID_GetExpeditionInfo, info);

                Assert.Equal(2, owner.GetCurrentChallangeLevelsInfo().TeamID);
                // The info change is announced exactly once for the reply.
                Assert.Equal(1, changed);
            }
            finally
            {
                ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Remove(listener);
            }
        }

        static ExpeditionChallangeLevelsDTO Mystical(long teamID, int node)
        {
            return new ExpeditionChallangeLevelsDTO { ID = teamID * 10, node = node, state = (int)LevelsState.NORMAL, remainTime = 60000,
                guard = new TeamInfoDTO { id = teamID, formations = new List<FormationInfoDTO>() } };
        }

        /// <summary>
        /// A level's challenge (ExpeditionRightConController) opens the expedition formation of
        /// data/Config's FormationModelConfig: it starts as a copy of the campaign lineup, and its
        /// fight button sends the level's battle (102304) with that lineup.
        /// </summary>
        [Fact]
        public void TheExpeditionFormationStartsFromTheCampaignLineupAndFightsTheLevel()
        {
            var owner = new FormationOwner();
            // The formation models come from data/Config's file, put in the text map and then
            // added as item models by that key.
            GodSetup.Init(new Dictionary<string, string> { { "FormationModelConfig",
                File.ReadAllText(Path.Combine(GodSetup.DataPath(), "Config/FormationModelConfig.json")) } }, new ItemModelOwner(), owner, new FighterOwner());
            DomainUtil.AddItemModelsByText<FormationModelImpl>("FormationModelConfig");
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.FORMATION_VIEW, null));
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(BattleService), new BattleService());
            // The campaign lineup has fighter 7 in the first of six slots and zeros elsewhere.
            owner.GetFormation(FormationID.CAMPAIGN).IndexList = new List<long> { 7, 0, 0, 0, 0, 0 };
            var attr = new Attr();
            // The attr carries the level ID and the formation ID that OpenFormation receives.
            attr.Set("ExpedotionLevelID", 1075000002L);
            attr.Set("formationID", 1022000400);

            owner.OpenFormation(attr);
            // The battle request is built from the formation's parameters and queued on the
            // unconnected server.
            FormationIDS.RequestBattle(FormationID.EXPEDITION, owner.GetParam(), null);

            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            GodRequest request = queue.Values[queue.Count - 1];
            Assert.Equal(BattleService.OPERATION_ID_ExpeditionLevelsBattle, request.HandlerID);
            // The first parameter is the level ID; the second is the embattle holding the lineup
            // copied from the campaign.
            Assert.Equal(1075000002L, request.ParamList[0]);
            Assert.Equal(new List<long> { 7, 0, 0, 0, 0, 0 }, ((EmbattleDTO)request.ParamList[1]).fighterIndexs);
        }

        /// <summary>
        /// A won battle's settle adds mystical levels and announces them; the mystical chest's reply
        /// (107104) holds the levels still open.
        /// </summary>
        [Fact]
        public void ASettleAddsAMysticalLevelAndTheMysticalChestLeavesTheLevelsItsReplyHolds()
        {
            var owner = new ExpeditionOwner();
            GodSetup.Init(owner);
            int announced = 0;
            System.Action<bralania.core.EventInfo<System.EventArgs, object>> listener = e => announced++;
            ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnHasNewMystical.Add(listener);
            try
            {
                // A settle with two mystical levels raises the new-mystical event once, not once
                // per level, and stores both levels.
                GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, new BattleResultDTO { _expeditionChallangeLevels = new List<ExpeditionChallangeLevelsDTO> { Mystical(5, 1), Mystical(6, 2) } });
                Assert.Equal(1, announced);
                Assert.Equal(2, owner.GetExpeditionChallangeLevelList().Count);

                // The chest reply lists only team 6's level, so team 5's level is dropped.
                GodSetup.Deliver(new ExpeditionSOHandler(), ExpeditionService.OPERATION_ID_GainChallangeLevelsAward, new ExpeditionChallangeAwardDTO {
                    levelsList = new ExpeditionChallangeLevelsListDTO { challangeLevelsList = new List<ExpeditionChallangeLevelsDTO> { Mystical(6, 2) } },
                    award = new AwardListDTO { awardList = new List<AwardDTO>() } });

                Assert.Equal(new long[] { 6 }, owner.GetExpeditionChallangeLevelList().ConvertAll(l => l.TeamID).ToArray());
            }
            finally
            {
                ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnHasNewMystical.Remove(listener);
            }
        }
    }
}
