// Compiles once bralania/god/fighter and bralania/god/main (DTOHandler) are in the normal build of
// src/Game.csproj: define FIGHTER_IN_BUILD in Game.Tests.csproj then.
#if FIGHTER_IN_BUILD
using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A fighter gained through a reply's fighter list (DTOHandler), then levelled by the upgrade
    /// replies FighterSOHandler takes.
    /// </summary>
    [Collection("God")]
    public class FighterTests
    {
        const long ID = 7;
        const int GENERAL = 1013000001;

        static FighterDTO Fighter(int level, int power)
        {
            return new FighterDTO
            {
                id = ID, itemID = GENERAL, level = level, exp = 0, maxExp = 100, star = 1,
                fighterType = (int)FighterType.GENERAL, qualityID = (int)FighterQuality.WHITE, power = power,
                fightAbilitys = new FightAbilitysDTO(),
            };
        }

        [Fact]
        public void UpgradeRepliesLevelTheFighterOnceAllRequestsAreAnswered()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            var handler = (SOHandler)Activator.CreateInstance(typeof(FighterOwner).Assembly.GetType("bralania.god.fighter.FighterSOHandler"), true);

            var gained = new BaseDTO();
            gained._fighterReceiveList = new List<FighterReceiveDTO> { new FighterReceiveDTO { itemID = GENERAL, star = 1, fighter = Fighter(10, 300) } };
            GodSetup.Deliver(null, FighterService.OPERATION_ID_Recruit, gained);
            Assert.True(owner.HasFighter(ID));
            Assert.Same(owner.GetFighter(ID), owner.GetFighter(GENERAL));
            Assert.Equal(10, owner.GetFighter(ID).Level);

            // Two exp-pill requests went out; the first reply does not update yet.
            var fighter = (FighterImpl)owner.GetFighter(ID);
            fighter.RequestNum = 2;
            var reply = new FighterReceiveExpDTO { id = ID, exp = 0, fighter = Fighter(12, 350) };
            GodSetup.Deliver(handler, FighterService.OPERATION_ID_Upgrade, reply);
            Assert.Equal(10, owner.GetFighter(ID).Level);

            GodSetup.Deliver(handler, FighterService.OPERATION_ID_Upgrade, reply);
            Assert.Equal(12, owner.GetFighter(ID).Level);
            Assert.Equal(10, owner.GetFighter(ID).OldLevel);
            Assert.Equal(0, fighter.RequestNum);
            Assert.Equal(350, owner.Powers);
            Assert.Equal(300, owner.OldPowers);
        }
    }
}
#endif
