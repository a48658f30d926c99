using System.Collections.Generic;
using bralania.god.player;
using bralania.god.server;
using bralania.god.union;
using dto;
using Xunit;

namespace Game.Tests
{
    public class UnionTests
    {
        [Fact]
        public void AQuitReplyTakesTheMemberOutOfTheUnion()
        {
            UnionSOHandler handler = new UnionSOHandler();
            UnionOwner owner = new UnionOwner();
            Player player = new Player();
            player.PlayerID = 1;
            GodSetup.Init(owner, player);
            var members = new UnionMemberListDTO { __memberList__ = new List<UnionMemberDTO>
            {
                new UnionMemberDTO { __playerID__ = 1, __name__ = "me", __unionPositionID__ = 1 },
                new UnionMemberDTO { __playerID__ = 2, __name__ = "other", __unionPositionID__ = 3 },
            } };
            GodSetup.Deliver(handler, UnionService.OPERATION_ID_GetUnionMembers, members);
            owner.MemberNum = 2;
            Assert.Equal("me", owner.ChairmanName);

            GodSetup.Deliver(handler, UnionService.OPERATION_ID_Kick, new UnionMemberQuitDTO { __playerID__ = 2 });

            Assert.False(owner.HasMember(2));
            Assert.True(owner.HasMember(1));
            Assert.Equal(1, owner.MemberNum);
            Assert.Single(owner.GetUnionMemberInfoList());
        }
    }
}
