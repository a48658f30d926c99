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
    public class FighterTests
    {
        internal const long ID = 7;
        const int GENERAL = 1013000001;

        internal static FighterDTO Fighter(int level, int power, int maxHP = 0)
        {
            return new FighterDTO
            {
                id = ID, itemID = GENERAL, level = level, exp = 0, maxExp = 100, star = 1,
                fighterType = (int)FighterType.GENERAL, qualityID = (int)FighterQuality.WHITE, power = power,
                fightAbilitys = new FightAbilitysDTO { maxHP = maxHP },
            };
        }

        /// <summary>A fighter gained as a recruit reply's fighter list brings it.</summary>
        internal static void Receive(FighterDTO fighter)
        {
            var gained = new BaseDTO();
            gained._fighterReceiveList = new List<FighterReceiveDTO> { new FighterReceiveDTO { itemID = GENERAL, star = 1, fighter = fighter } };
            GodSetup.Deliver(null, FighterService.OPERATION_ID_Recruit, gained);
        }

        [Fact]
        public void UpgradeRepliesLevelTheFighterOnceAllRequestsAreAnswered()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            var handler = new FighterSOHandler();

            Receive(Fighter(10, 300));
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

        [Fact]
        public void SelectingAFighterTellsTheViewsWhichFighterIsSelected()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            Receive(Fighter(10, 300));
            Fighter seen = null;
            System.Action<bralania.core.EventInfo<System.EventArgs, object>> listener = info => { seen = DomainUtil.FighterOwner.SelectedFighter; };
            FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Add(listener);
            try
            {
                owner.SelectedFighter = owner.GetFighter(ID);
            }
            finally
            {
                FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Remove(listener);
            }
            Assert.Same(owner.GetFighter(ID), seen);
        }
    }
}
