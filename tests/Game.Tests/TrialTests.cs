using System.Collections.Generic;
using bralania.god.server;
using bralania.god.trial;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The trials of a classify come from TrialSOHandler; a trial battle's alteration (DTOHandler)
    /// gives the fought trial its remaining times.
    /// </summary>
    public class TrialTests
    {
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
            GodSetup.Deliver(handler, TrialService.OPERATION_ID_GetTrialClassifyInfo, new TrialInfoDTO { classify = (int)TrialClassify.DAILY_HUNTING,
                trialList = new List<TrialDTO> { Trial(12, 3), Trial(3, 3) } });
            GodSetup.Deliver(handler, TrialService.OPERATION_ID_GetTrialClassifyInfo, new TrialInfoDTO { classify = (int)TrialClassify.DAILY_EXPERIENCE,
                trialList = new List<TrialDTO> { Trial(7, 3), Trial(5, 3) } });

            List<TrialInfo> trials = owner.GetTrialList();
            Assert.Equal(new[] { 5, 7 }, trials.ConvertAll(t => t.ItemID).ToArray());
            owner.SelectTrialInfo = trials[0];

            var result = new BattleResultDTO();
            result._trialAlterList = new List<TrialDTO> { Trial(5, 2) };
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.Equal(2, owner.GetTrialByItemID(5).RemainTimes);
            Assert.Equal(TrialClassify.DAILY_EXPERIENCE, owner.GetTrialByItemID(5).Classify);
        }
    }
}
