using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.mission;
using bralania.god.server;
using dto;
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
            GodSetup.Init(models, owner);
            return owner;
        }

        private static BaseDTO Alter(int itemID, MissionState state, MissionDTO mission)
        {
            var alter = new MissionAlterDTO { __itemID__ = itemID, __missionState__ = (int)state, __mission__ = mission };
            return new BaseDTO { ___missionAlterList__ = new List<MissionAlterDTO> { alter } };
        }

        private static MissionDTO Mission(int itemID, MissionState state, int current)
        {
            var condition = new MissionConditionDTO { __current__ = current, __expect__ = 10 };
            return new MissionDTO { __itemID__ = itemID, __missionState__ = (int)state, __conditions__ = new List<MissionConditionDTO> { condition } };
        }

        [Fact]
        public void AReplysAlterationGivesTheMissionItsNewStateAndCondition()
        {
            MissionOwner owner = Setup();
            GodSetup.Deliver(null, MissionService.OPERATION_ID_AccpetMission, Alter(DAILY_ID, MissionState.ACCEPTED, Mission(DAILY_ID, MissionState.ACCEPTED, 3)));
            Assert.True(owner.GetMission(DAILY_ID).Accepted);
            Assert.False(owner.HasFinishedMission(MissionType.DAILY));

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

            GodSetup.Deliver(null, MissionService.OPERATION_ID_AccpetMission, Alter(GOAL_ID, MissionState.FINISHED, null));

            Assert.False(owner.HasMission(GOAL_ID));
            Assert.Empty(owner.GetMissionList(MissionType.GOAL));
        }
    }
}
