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

        [Fact]
        public void EnteringTheWarPutsThePlayersUnionOnItsOwnSideAndABattlesWarInfoKeepsTheNames()
        {
            var war = new UnionWar();
            Player player = new Player();
            player.UnionID = 20;
            GodSetup.Init(war, player);
            var camp = new UnionWarCampDTO { unionID = 20, castleList = new List<UnionCastleInfoDTO> { new UnionCastleInfoDTO { __index__ = 0, __star__ = 3 } } };

            GodSetup.Deliver(new UnionWarSOHandler(), UnionWarService.OPERATION_ID_EnterUnionWar, new UnionWarDTO { id = 5,
                attackUnionID = 10, attackUnionName = "them", defUnionID = 20, defendUnionName = "us", defendStar = 9, warCamp = camp });
            UnionWarCamp own = war.GetCamp(UnionWarCampType.OWN_SIDE);
            Assert.Equal("us", own.UnionName);
            Assert.Equal(9, own.Star);
            Assert.Equal(3, own.GetCastle(0).Star);
            Assert.Equal("them", war.GetCamp(UnionWarCampType.OPPONENT).UnionName);

            var result = new BattleResultDTO();
            result._unionWarInfo = new UnionWarInfoDTO { __id__ = 5, __attackUnionID__ = 10, __attackStar__ = 2, __defUnionID__ = 20, __defendStar__ = 7 };
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.Equal(7, own.Star);
            Assert.Equal("us", own.UnionName);
            Assert.Equal(2, war.GetCamp(UnionWarCampType.OPPONENT).Star);
        }
    }
}
