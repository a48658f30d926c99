using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.server;
using bralania.god.ware;
using dto;
using Xunit;

namespace Game.Tests
{
    public class WareTests
    {
        [Fact]
        public void PuttingOnAWareAnnouncesTheSelectedFightersGainsAndAFailedReplyChangesNothing()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            FighterTests.Receive(FighterTests.Fighter(10, 300, 1200));
            owner.SelectedFighter = owner.GetFighter(FighterTests.ID);
            FighterAbilityChangedArgs changed = null;
            System.Action<EventInfo<FighterAbilityChangedArgs, object>> listener = info => { changed = info.Args; };
            FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Add(listener);
            var handler = new WareSOHandler();
            try
            {
                // The transfer handler reads any reply it is given: only the listener's filter
                // keeps a failed one out.
                GodSetup.Deliver(handler, WareService.OPERATION_ID_Transfer, new FighterListDTO { fighterList = new List<FighterDTO> { FighterTests.Fighter(10, 320, 1350) } }, 101);
                Assert.Null(changed);
                Assert.Equal(1200, owner.GetFighter(FighterTests.ID).GetAbilityValue(FightAbility.MAX_HP));

                GodSetup.Deliver(handler, WareService.OPERATION_ID_PutOn, FighterTests.Fighter(10, 320, 1350));
            }
            finally
            {
                FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Remove(listener);
            }

            Assert.Equal(FighterTests.ID, changed.FighterID);
            Ability gain = Assert.Single(changed.GetAbilityList());
            Assert.Equal(FightAbility.MAX_HP, gain.GetAbilityType());
            Assert.Equal(150, gain.GetValue());
            Assert.Equal(1350, owner.GetFighter(FighterTests.ID).GetAbilityValue(FightAbility.MAX_HP));
        }
    }
}
