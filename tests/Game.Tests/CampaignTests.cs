using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Campaign levels follow the level alterations of a battle result (DTOHandler); mop-up awards
    /// come from CampaignSOHandler.
    /// </summary>
    public class CampaignTests
    {
        const int LEVEL = 1004000101;

        [Fact]
        public void BattleResultGivesTheLevelItsStars()
        {
            var models = new ItemModelOwner();
            var model = new GodCampaignLevelsModel { ItemID = LEVEL, Alias = "TEST_LEVEL", CampaignType = "NORMAL", Chapter = 1, Section = 1, LevelsType = "BOSS" };
            models.AddModel(model);
            var owner = new CampaignOwner();
            GodSetup.Init(models, owner);
            Assert.Null(owner.GetCampaignLevelInfo(model));

            var result = new BattleResultDTO();
            result._campaignLevelsAlterList = new List<CampaignLevelsDTO> { new CampaignLevelsDTO {
                levelsID = LEVEL, remainTimes = 2, star = (int)BattleMark.A, state = (int)LevelsState.PASS, buyTimesCost = new ActionResultDTO() } };
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.Equal(3, owner.GetCampaignLevelInfo(model).GetStarNum());
            Assert.True(model.IsPass());
            Assert.True(owner.IsOpenCampaignLevel(model));
            Assert.Equal(3, owner.GetCurPassTotalStarNum(CampaignType.NORMAL));
            Assert.Equal(LEVEL, owner.CampaignParam.CurrItemID);
        }

        [Fact]
        public void MopUpAwardsOfTheLastSweepReplaceThoseBefore()
        {
            var info = new CampaignMopUpAwardInfo();
            GodSetup.Init(new ItemModelOwner(), info);
            var handler = new CampaignSOHandler();
            var body = new CampaignMopUpDTO { extendAwardList = new AwardListDTO(),
                awardList = new List<CampaignMopUpAwardDTO> { new CampaignMopUpAwardDTO(), new CampaignMopUpAwardDTO() } };

            GodSetup.Deliver(handler, CampaignService.OPERATION_ID_MopUp, body);
            GodSetup.Deliver(handler, CampaignService.OPERATION_ID_MopUp, body);
            Assert.Equal(2, info.CampaignMopUpAwardList.Count);
            Assert.NotNull(info.ExtendAwardList);
        }
    }
}
