using System.Collections.Generic;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class ActivityTests
    {
        static SignRecordDTO Record(int signNum, SignState state)
        {
            return new SignRecordDTO { signNum = signNum, rewardItemList = new List<SignRewardItemDTO> {
                new SignRewardItemDTO { itemID = 1, signNum = 1, state = (int)state, awardList = new AwardListDTO { awardList = new List<AwardDTO>() } } } };
        }

        [Fact]
        public void ASignRecordGoesToTheSignInItsRequestNamed()
        {
            var sign = new SignOwner();
            var openGift = new OpenGiftOwner();
            GodSetup.Init(sign, openGift);
            var handler = new ActivitySOHandler();

            GodSetup.Deliver(handler, SignService.OPERATION_ID_GetSignRecord, Record(3, SignState.REWARDED), 100, 1078000000);
            Assert.Equal(3, openGift.SignNum);
            Assert.True(openGift.IsAllFinished());
            Assert.Empty(sign.GetSignList());

            GodSetup.Deliver(handler, SignService.OPERATION_ID_GetSignRecord, Record(1, SignState.FINISHED), 100, (int)GodItemType.SIGN);
            Assert.Equal(1, sign.SignNum);
            Assert.True(sign.HasFinished());
            Assert.Equal(3, openGift.SignNum);
        }
    }
}
