using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.server;
using bralania.god.skill;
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
        internal static void Receive(FighterDTO fighter, SOHandler handler = null)
        {
            var gained = new BaseDTO();
            gained._fighterReceiveList = new List<FighterReceiveDTO> { new FighterReceiveDTO { itemID = GENERAL, star = 1, fighter = fighter } };
            GodSetup.Deliver(handler, FighterService.OPERATION_ID_Recruit, gained);
        }

        /// <summary>The keys of the views asked to open, each registered without a loader.</summary>
        static List<string> Views(params string[] keys)
        {
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            foreach (string key in keys)
            {
                God.ViewManager.Register(new View(key, null));
            }
            var opened = new List<string>();
            God.Events.View.onOpen.Add(info => opened.Add(info.Sender.Key));
            return opened;
        }

        [Fact]
        public void ARecruitReplyOpensTheReceiveViewOnTheRecruitedFighter()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            List<string> opened = Views(ViewKeys.FIGHTER_RECEIVE_VIEW);

            Receive(Fighter(1, 90), new FighterSOHandler());
            Assert.Equal(new[] { ViewKeys.FIGHTER_RECEIVE_VIEW }, opened.ToArray());
            Assert.Same(owner.GetFighter(ID), FighterReceiveManager.Create().CurFighterReceiveInfo.Fighter);
        }

        [Fact]
        public void AQualityUpReplyOpensTheUnlockTipOfTheSkillOfTheNewQuality()
        {
            var models = new ItemModelOwner();
            models.AddModel(new GodSkillModel { ItemID = 1015000001, Alias = "TEST_ATTACK" });
            models.AddModel(new GodSkillModel { ItemID = 1015000002, Alias = "TEST_STAB", Quality = "GREEN" });
            var owner = new FighterOwner();
            GodSetup.Init(models, owner);
            List<string> opened = Views(ViewKeys.UNLOCK_SKILL_TIPS_VIEW);
            FighterDTO fighter = Fighter(10, 300);
            fighter.skillList = new List<SkillDTO> { new SkillDTO { itemID = 1015000001, level = 1 }, new SkillDTO { itemID = 1015000002 } };
            Receive(fighter);
            owner.SelectedFighter = owner.GetFighter(ID);

            FighterDTO green = Fighter(10, 350);
            green.qualityID = (int)FighterQuality.GREEN;
            green.skillList = new List<SkillDTO> { new SkillDTO { itemID = 1015000001, level = 1 }, new SkillDTO { itemID = 1015000002, level = 1 } };
            GodSetup.Deliver(new FighterSOHandler(), FighterService.OPERATION_ID_UpgradeQuality, green);
            Assert.Equal(FighterQuality.GREEN, owner.GetFighter(ID).Quality);
            Assert.Equal(new[] { ViewKeys.UNLOCK_SKILL_TIPS_VIEW }, opened.ToArray());
        }

        /// <summary>
        /// The totem's quality rules: the highest quality from ValueConfig, and the level a step up
        /// needs kept under the quality it rises to.
        /// </summary>
        [Fact]
        public void QualityRulesComeFromValueConfig()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "FIGHTER_MAX_QUALITY=ORANGE\nFIGHTER_UPGRADE_QUALITY_LEVEL_GREEN=10" } }, owner);
            Assert.Equal(FighterQuality.ORANGE, owner.MaxQuality);
            Assert.Equal(10, owner.GetUpgradeQualityLevel(FighterQuality.WHITE));
            Assert.Equal(0, owner.GetUpgradeQualityLevel(FighterQuality.GREEN));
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
