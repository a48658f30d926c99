using bralania.god.player;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void ARenameReplyGivesThePlayerTheNewNameAndHead()
        {
            var player = new Player();
            GodSetup.Init(player);

            GodSetup.Deliver(new PlayerSOHandler(), PlayerService.OPERATION_ID_Rename, new RoleDTO { playerID = 1, name = "新名", head = 3 });

            Assert.Equal("新名", player.Name);
            Assert.Equal(3, player.Head);
        }

        [Fact]
        public void AReplysVipAlterationGivesTheVipItsLevel()
        {
            var vip = new VIPOwner();
            GodSetup.Init(vip);
            var reply = new BaseDTO();
            reply._vipAlter = new VipDTO { level = 2, exp = 30, maxExp = 100 };

            GodSetup.Deliver(null, PlayerService.OPERATION_ID_UseGifCard, reply);

            Assert.Equal(2, vip.Level);
            Assert.Equal(30, vip.Exp);
        }
    }
}
