using bralania.god.server;
using bralania.god.totemsecret;
using dto;
using Xunit;

namespace Game.Tests
{
    public class TotemSecretTests
    {
        [Fact]
        public void TheChallengeCooldownComesFromTheInfoReplyAndEndsWithTheBattlesUpdate()
        {
            var owner = new TotemSecretOwner();
            GodSetup.Init(owner);
            GodSetup.Deliver(new TotemSecretSOHandler(), TotemSecretService.OPERATION_ID_GetTotemSecretInfo, new TotemSecretDTO { spaceTime = 60000 });
            Assert.True(owner.HasSpaceTime());

            var result = new BattleResultDTO();
            result._totemSecretUpdate = new TotemSecretDTO { spaceTime = 0 };
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.False(owner.HasSpaceTime());
        }
    }
}
