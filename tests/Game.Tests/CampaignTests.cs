// Compiles once bralania/god/campaign and bralania/god/main are in the normal build of
// src/Game.csproj: define CAMPAIGN_IN_BUILD in Game.Tests.csproj then.
#if CAMPAIGN_IN_BUILD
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

        public CampaignTests()
        {
            ModuleReplies.EnsureGod();
            if (!God.GetDomain<ItemModelOwner>().HasModel(LEVEL))
            {
                ModuleReplies.AddModel(new GodCampaignLevelsModel { ItemID = LEVEL, Alias = "TEST_LEVEL", CampaignType = "NORMAL", Chapter = 1, Section = 1, LevelsType = "BOSS" });
            }
        }

        [Fact]
        public void BattleResultGivesTheLevelItsStars()
        {
            CampaignOwner owner = ModuleReplies.Domain(new CampaignOwner());
            CampaignLevelsModel model = God.GetDomain<ItemModelOwner>().GetModel<CampaignLevelsModel>(LEVEL);
            Assert.Null(owner.GetCampaignLevelInfo(model));

            var result = new BattleResultDTO();
            result._campaignLevelsAlterList = new List<CampaignLevelsDTO> { new CampaignLevelsDTO {
                levelsID = LEVEL, remainTimes = 2, star = (int)BattleMark.A, state = (int)LevelsState.PASS, buyTimesCost = new ActionResultDTO() } };
            ModuleReplies.Reply(null, BattleService.OPERATION_ID_Settle, result);

            CampaignLevelInfo info = owner.GetCampaignLevelInfo(model);
            Assert.Equal(3, info.GetStarNum());
            Assert.True(model.IsPass());
            Assert.True(owner.IsOpenCampaignLevel(model));
            Assert.Equal(3, owner.GetCurPassTotalStarNum(CampaignType.NORMAL));
            Assert.Equal(LEVEL, owner.CampaignParam.CurrItemID);
        }

        [Fact]
        public void MopUpAwardsAreKeptOnlyFromASucceededReply()
        {
            var handler = ModuleReplies.Handler("bralania.god.campaign.CampaignSOHandler");
            CampaignMopUpAwardInfo info = ModuleReplies.Domain(new CampaignMopUpAwardInfo());
            var body = new CampaignMopUpDTO { extendAwardList = new AwardListDTO(),
                awardList = new List<CampaignMopUpAwardDTO> { new CampaignMopUpAwardDTO(), new CampaignMopUpAwardDTO() } };

            ModuleReplies.Reply(handler, CampaignService.OPERATION_ID_MopUp, body, 1200);
            Assert.Empty(info.CampaignMopUpAwardList);

            ModuleReplies.Reply(handler, CampaignService.OPERATION_ID_MopUp, body);
            Assert.Equal(2, info.CampaignMopUpAwardList.Count);
            Assert.NotNull(info.ExtendAwardList);
        }
    }
}
#endif
