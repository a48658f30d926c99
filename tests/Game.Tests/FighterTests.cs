/*
 * Tests of the fighter domain, driven through the paths the game itself uses. Server replies are
 * handed to DTOHandler and then to an SO handler through GodSetup.Deliver. Outgoing requests are
 * read back from GodServer's send queue. Fighter builds a general DTO with a fixed instance ID and
 * item ID, and Receive stores that general through a recruit reply. Views registers loaderless
 * views and records which of them are asked to open. Each test starts God afresh with
 * GodSetup.Init, and the last two tests build their generals with TwoGenerals and advance time
 * with Run before reading the queue.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.core;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using bralania.god.player;
using bralania.god.server;
using bralania.god.skill;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A fighter gained through a reply's fighter list (DTOHandler), then levelled by the upgrade
    /// replies FighterSOHandler takes.
    /// </summary>
    public class FighterTests
    {
        /// <summary>
        /// The fighter's instance ID. The upgrade test checks that GetFighter returns the same
        /// object for this ID and for the item ID GENERAL.
        /// </summary>
        internal const long ID = 7;
        const int GENERAL = 1013000001;

        /// <summary>
        /// Builds a white, one-star general at the given level and power, with exp 0 of 100.
        /// Callers change its id, itemID, quality or skills on the result before delivering it.
        /// </summary>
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
            // The recruit reply's body is a bare BaseDTO that carries only the fighter receive
            // list. DTOHandler stores the fighter from it. Deliver skips a null handler, so
            // without one the fighter is only stored.
            var gained = new BaseDTO();
            gained._fighterReceiveList = new List<FighterReceiveDTO> { new FighterReceiveDTO { itemID = GENERAL, star = 1, fighter = fighter } };
            GodSetup.Deliver(handler, FighterService.OPERATION_ID_Recruit, gained);
        }

        /// <summary>The keys of the views asked to open, each registered without a loader.</summary>
        static List<string> Views(params string[] keys)
        {
            // A new ViewManager is put into the current context, and the keys are registered on it
            // with a null loader. The test only watches the onOpen events.
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            foreach (string key in keys)
            {
                God.ViewManager.Register(new View(key, null));
            }
            var opened = new List<string>();
            // Each onOpen appends the opening view's key in order, so the list can later be
            // compared with the exact expected sequence.
            God.Events.View.onOpen.Add(info => opened.Add(info.Sender.Key));
            return opened;
        }

        [Fact]
        public void ARecruitReplyOpensTheReceiveViewOnTheRecruitedFighter()
        {
            var owner = new FighterOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            List<string> opened = Views(ViewKeys.FIGHTER_RECEIVE_VIEW);

            // With FighterSOHandler given, the recruit reply should open exactly one view, the
            // receive view. FighterReceiveManager should point at the very object the owner
            // stored, which Assert.Same checks by reference.
            Receive(Fighter(1, 90), new FighterSOHandler());
            Assert.Equal(new[] { ViewKeys.FIGHTER_RECEIVE_VIEW }, opened.ToArray());
            Assert.Same(owner.GetFighter(ID), FighterReceiveManager.Create().CurFighterReceiveInfo.Fighter);
        }

        [Fact]
        public void AQualityUpReplyOpensTheUnlockTipOfTheSkillOfTheNewQuality()
        {
            var models = new ItemModelOwner();
            models.AddModel(new GodSkillModel { ItemID = 1015000001, Alias = "TEST_ATTACK" });
            // The second skill model is marked GREEN, the quality the fighter is raised to below.
            models.AddModel(new GodSkillModel { ItemID = 1015000002, Alias = "TEST_STAB", Quality = "GREEN" });
            var owner = new FighterOwner();
            GodSetup.Init(models, owner);
            List<string> opened = Views(ViewKeys.UNLOCK_SKILL_TIPS_VIEW);
            FighterDTO fighter = Fighter(10, 300);
            // The second skill has no level set, so it is 0 by default. In the quality-up reply it
            // comes back at level 1.
            fighter.skillList = new List<SkillDTO> { new SkillDTO { itemID = 1015000001, level = 1 }, new SkillDTO { itemID = 1015000002 } };
            Receive(fighter);
            // The fighter is selected before the quality-up reply arrives.
            owner.SelectedFighter = owner.GetFighter(ID);

            FighterDTO green = Fighter(10, 350);
            green.qualityID = (int)FighterQuality.GREEN;
            green.skillList = new List<SkillDTO> { new SkillDTO { itemID = 1015000001, level = 1 }, new SkillDTO { itemID = 1015000002, level = 1 } };
            // The reply carries the whole updated fighter: GREEN quality, with both skills at
            // level 1. The stored quality should change to GREEN, and only the unlock-skill tips
            // view should open.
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
            // ValueConfig is given as properties text. The max quality is ORANGE, and the GREEN
            // step needs level 10. A WHITE fighter therefore needs level 10, because the level is
            // looked up under the quality it rises to. GREEN has no configured next step, so it
            // gives 0.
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

            // Received without a handler, so only DTOHandler stores the fighter.
            Receive(Fighter(10, 300));
            Assert.True(owner.HasFighter(ID));
            Assert.Same(owner.GetFighter(ID), owner.GetFighter(GENERAL));
            Assert.Equal(10, owner.GetFighter(ID).Level);

            // Two exp-pill requests went out; the first reply does not update yet.
            var fighter = (FighterImpl)owner.GetFighter(ID);
            // RequestNum is set straight on the implementation. The asserts below show the handler
            // counting it down once per reply and applying the fighter only when it reaches 0.
            fighter.RequestNum = 2;
            // The same reply object is delivered twice. Its fighter is at level 12 with power 350.
            var reply = new FighterReceiveExpDTO { id = ID, exp = 0, fighter = Fighter(12, 350) };
            GodSetup.Deliver(handler, FighterService.OPERATION_ID_Upgrade, reply);
            Assert.Equal(10, owner.GetFighter(ID).Level);

            GodSetup.Deliver(handler, FighterService.OPERATION_ID_Upgrade, reply);
            // After the second reply the level is 12 and OldLevel keeps the 10 from before. The
            // owner's Powers moves from 300 to 350, and OldPowers holds the 300.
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
            // The listener reads the selection through DomainUtil rather than through the local
            // owner. Whatever it sees shows the state at the moment the event fires.
            System.Action<bralania.core.EventInfo<System.EventArgs, object>> listener = info => { seen = DomainUtil.FighterOwner.SelectedFighter; };
            FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Add(listener);
            try
            {
                owner.SelectedFighter = owner.GetFighter(ID);
            }
            finally
            {
                // Removed in finally, so the listener does not stay on the context's fighter
                // events if the setter throws.
                FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Remove(listener);
            }
            Assert.Same(owner.GetFighter(ID), seen);
        }

        /// <summary>
        /// Two generals (IDs 7 and 8) beside a lord of level 20, their growth rules from data/Lua,
        /// a pill of 10 exp and a skill whose level-up costs coins; God.Server queues what
        /// the fighter service sends. Returns the queue.
        /// </summary>
        static SortedList<int, GodRequest> TwoGenerals(FighterOwner owner, ResourceOwner resources)
        {
            var models = new ItemModelOwner();
            models.AddModel(new GrowthModel { ItemID = 1003000001, Alias = "GROWTH_TEST" });
            models.AddModel(new GeneralModel { ItemID = GENERAL, Alias = "GENERAL_A", GrowthAlias = "GROWTH_TEST" });
            models.AddModel(new GeneralModel { ItemID = GENERAL + 1, Alias = "GENERAL_B", GrowthAlias = "GROWTH_TEST" });
            // Each pill gives 10 fighter exp, so the two pills eaten in the pill test make the 20
            // exp that test expects.
            models.AddModel(new GoodsModel { ItemID = PILL, Alias = "TEST_PILL", GoodsType = "EXP_PILL", Quality = "GREEN", OverlapNumber = 99, FighterExpNum = 10 });
            // The skill's level-up costs COIN. The cost amount comes from the inline Lua below.
            models.AddModel(new GodSkillModel { ItemID = 1015000001, Alias = "TEST_ATTACK", UpgradeCostAliasList = new List<string> { "COIN" } });
            models.AddModel(new ResourceModelImpl { ItemID = (int)ResourcesType.COIN, Alias = "COIN", Name = "金币" });
            string lua = Path.Combine(GodSetup.DataPath(), "Lua");
            // GrowthModel's Lua is read from data/Lua as it is shipped. The skill cost function is
            // added as inline source after it.
            LuaManager.Ins.AddLuaSrc("GrowthModel", File.ReadAllText(Path.Combine(lua, "GrowthModel.lua")));
            // Added to the SkillModel class that other tests may already have built on.
            LuaManager.Ins.AddLuaSrc("FighterTestsSkillModel", @"
SkillModel = SkillModel or {}
SkillModel.__index = SkillModel
function SkillModel:New() local o = {} setmetatable(o, self) return o end
function SkillModel:GetUpgradeCostNum_1015000001_0(level) return level * 100 end
");
            // Run once, after both sources have been added.
            LuaManager.Ins.AppendSrcs();
            GodSetup.Init(models, owner, resources, new Player());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            // A GodServer on a new client, whose queued requests are returned at the end and
            // inspected in place of network traffic.
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new FighterService());
            // A level-20 lord with id 1 sits beside the generals.
            owner.UpdateFighter(new FighterDTO { id = 1, itemID = 1011000001, level = 20, fighterType = (int)FighterType.LORD, qualityID = 1, fightAbilitys = new FightAbilitysDTO() });
            // Generals 7 and 8 with item IDs GENERAL and GENERAL + 1, each at level 10 with skill
            // 1015000001 at level 1.
            foreach (long id in new long[] { ID, ID + 1 })
            {
                FighterDTO general = Fighter(10, 300);
                general.id = id;
                general.itemID = GENERAL + (int)(id - ID);
                general.skillList = new List<SkillDTO> { new SkillDTO { itemID = 1015000001, level = 1 } };
                owner.UpdateFighter(general);
            }
            // The Lua cost is level * 100, which is 100 coins at level 1, well under the 10000
            // given here.
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.COIN, number = 10000 });
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.SKILL_POINT, number = 10 });
            // sendQueue is GodServer's non-public SortedList of outgoing requests, read here
            // through reflection.
            return (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
        }

        const int PILL = 1037000001;

        /// <summary>
        /// Ticks the engine in 0.1 s steps until seconds have passed. Run(1f) gives about ten
        /// ticks, since summing floats may add one.
        /// </summary>
        static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += 0.1f)
            {
                EngineLoop.Tick(0.1f);
            }
        }

        /// <summary>
        /// Pills eaten by one general, then a pill given to another selected before the batch went
        /// out: the first general's batch is sent under its own ID.
        /// </summary>
        [Fact]
        public void PillsEatenByOneGeneralAreSentUnderItsIDWhenAnotherIsSelected()
        {
            var owner = new FighterOwner();
            SortedList<int, GodRequest> queue = TwoGenerals(owner, new ResourceOwner());
            // One stack of 5 pills. The count of 2 sent below shows that each UseExpGoods call
            // counts as one pill.
            var pills = new Goods { ItemID = PILL, Number = 5 };

            owner.SelectedFighter = owner.GetFighter(ID);
            FighterUpgradeManager.GetInstance().UseExpGoods(pills);
            FighterUpgradeManager.GetInstance().UseExpGoods(pills);
            // The selection moves to the second general before the first general's batch has gone
            // out.
            owner.SelectedFighter = owner.GetFighter(ID + 1);
            FighterUpgradeManager.GetInstance().UseExpGoods(pills);
            Run(1f);

            // The first queued request is answered with a success, result code 100, through its
            // own callback.
            GodRequest sent = queue.Values[0];
            sent.Callback(new GodResponse { HandlerID = sent.HandlerID, Result = 100, Request = sent });
            Assert.Equal(FighterService.OPERATION_ID_Upgrade, sent.HandlerID);
            // The batch goes out under general 7 with two pills in its cost list. That makes 2 ×
            // 10 = 20 exp, applied to general 7 once the reply arrives.
            Assert.Equal(ID, sent.ParamList[0]);
            Assert.Equal(2, ((CostGoodsListDTO)sent.ParamList[1]).goodsList[0].number);
            Assert.Equal(20, owner.GetFighter(ID).Exp);
        }

        /// <summary>
        /// A skill levelled on one general, then one on another selected before the first went out:
        /// the first upgrade is sent under the general it was made on.
        /// </summary>
        [Fact]
        public void ASkillUpgradeIsSentUnderTheGeneralItWasMadeOnWhenAnotherIsSelected()
        {
            var owner = new FighterOwner();
            SortedList<int, GodRequest> queue = TwoGenerals(owner, new ResourceOwner());

            // GodSkillModel keeps its Lua object in the static non-public field lua.
            FieldInfo skillLua = typeof(GodSkillModel).GetField("lua", BindingFlags.NonPublic | BindingFlags.Static);
            // Built again on the Lua above, whatever an earlier test built it on.
            skillLua.SetValue(null, null);
            owner.SelectedFighter = owner.GetFighter(ID);
            try
            {
                // Each UpgradeSkill call is made while its own general is selected.
                UpgradeSkillManager.GetInstance().UpgradeSkill(owner.GetFighter(ID).SkillList[0]);
                owner.SelectedFighter = owner.GetFighter(ID + 1);
                UpgradeSkillManager.GetInstance().UpgradeSkill(owner.GetFighter(ID + 1).SkillList[0]);
                Run(1f);
            }
            finally
            {
                // The skill models' Lua object is built again by the next test that reads one.
                skillLua.SetValue(null, null);
            }

            // A snapshot of the queued requests in SortedList order, each of which is answered
            // with success.
            var sent = new List<GodRequest>(queue.Values);
            foreach (GodRequest request in sent)
            {
                request.Callback(new GodResponse { HandlerID = request.HandlerID, Result = 100, Request = request });
            }
            Assert.Equal(FighterService.OPERATION_ID_UpgradeSkill, sent[0].HandlerID);
            // Two separate skill upgrade requests are expected, for 7 and then for 8, and the
            // first raises its skill by one level.
            Assert.Equal(new object[] { ID, ID + 1 }, sent.ConvertAll(r => r.ParamList[0]).ToArray());
            Assert.Equal(1, ((SkillUpgradeRequestListDTO)sent[0].ParamList[1]).skillList[0].upLevel);
        }
    }
}
