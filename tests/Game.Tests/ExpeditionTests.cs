using System.Collections.Generic;
using bralania.god.campaign;
using bralania.god.expedition;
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
            return new ExpeditionDTO { challangeLevelsList = new ExpeditionChallangeLevelsListDTO(), levelsList = new List<ExpeditionLevelsDTO>(levels),
                maxRevive = 3, resetTimes = resetTimes, resetCost = new ActionResultDTO() };
        }

        [Fact]
        public void TheCurrentStageIsTheOneBeforeTheFirstLockedAndAResetReplacesTheStages()
        {
            var owner = new ExpeditionOwner();
            GodSetup.Init(owner);
            var handler = new ExpeditionSOHandler();
            GodSetup.Deliver(handler, ExpeditionService.OPERATION_ID_GetExpeditionInfo, Info(0, Level(3, 3, LevelsState.LOCK), Level(1, 1, LevelsState.PASS), Level(2, 2, LevelsState.NORMAL)));
            Assert.Equal(2, owner.GetCurrentChallangeLevelsInfo().TeamID);
            Assert.False(owner.IsNeedResetCost());

            GodSetup.Deliver(handler, ExpeditionService.OPERATION_ID_ResetExpedition, Info(1, Level(4, 1, LevelsState.NORMAL)));

            Assert.False(owner.HasExpeditionLevel(2));
            Assert.Equal(4, owner.GetCurrentChallangeLevelsInfo().TeamID);
            Assert.True(owner.IsNeedResetCost());
        }
    }
}
