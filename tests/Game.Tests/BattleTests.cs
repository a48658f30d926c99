using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using bralania.god.skill;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A battle as the server's BattlefieldDTO starts it (LocalBattleService.CreateBattle, as
    /// BattleSOHandler calls it), played by DefaultBattleFlow and the BattleStage on the frame loop
    /// with the views of data/; and the rules under it, on battlefields built by BattlefieldBuilder
    /// and driven as DefaultBattleFlow drives them (Create, NextBattle, Start, Fight, Finish). The
    /// skills' numbers come from the Lua class SkillModel: damage is the releaser's attack less
    /// the target's physical defence, doubled on a crit and halved on a block.
    /// </summary>
    public class BattleTests
    {
        /// <summary>
        /// Test IDs. STRIKE must match the suffix of the CountDamage_ and CountTargetHarm_
        /// functions in the Lua source below.
        /// </summary>
        const int STRIKE = 1015900001;
        const int CURSE = 1015900002;
        const int STRIKER = 1013900001;
        const int CURSER = 1013900002;
        const int SOOTHE = 1015900003;
        const int GUARD = 1015900004;
        const int SOOTHER = 1013900003;
        const int GUARDER = 1013900004;

        /// <summary>
        /// God.Context is static and shared between test instances. The lock keeps two constructors
        /// from both starting it or from registering the models twice.
        /// </summary>
        static readonly object gate = new object();

        public BattleTests()
        {
            lock (gate)
            {
                // Started only once, and later instances reuse the context. StartOnData disposes
                // it and starts its own.
                if (God.Context == null)
                {
                    GodSetup.Start(GodSetup.NewDir());
                }
                Register();
            }
        }

        /// <summary>The test skills, buff and generals in the game context, and their Lua numbers.</summary>
        static void Register()
        {
            // Every step here is skipped when already done, so Register can run after each start.
            if (God.Context.GetElement<DomainManager>(typeof(DomainManager)) == null)
            {
                God.Context.AddElement(typeof(DomainManager), new DomainManager());
            }
            if (God.GetDomain<ItemModelOwner>() == null) God.RegisterDomain(typeof(ItemModelOwner), new ItemModelOwner());
            if (God.GetDomain<FighterOwner>() == null) God.RegisterDomain(typeof(FighterOwner), new FighterOwner());
            var owner = God.GetDomain<ItemModelOwner>();
            // All models are added together, so if STRIKE is present the rest are too.
            if (owner.HasModel(STRIKE)) return;

            // Bit 2 of hitType doubles and bit 4 halves, rounding down. For 300 attack against 120
            // defence: a plain hit does 180, a crit 360, a block 90, and a crit with a block 180.
            LuaManager.Ins.AddLuaSrc("BattleTestsSkillModel", @"
SkillModel = SkillModel or {}
SkillModel.__index = SkillModel
function SkillModel:New() local o = {} setmetatable(o, self) return o end
function SkillModel:CountDamage_1015900001(firer, bout, hitType)
    local d = firer.releaser.attack - bout.target.phyDefend
    if hitType % 4 >= 2 then d = d * 2 end
    if hitType >= 4 then d = math.floor(d / 2) end
    return d
end
function SkillModel:CountTargetHarm_1015900001(firer, bout) return bout.damage end
");
            LuaManager.Ins.AppendSrcs();

            // Every test skill skips the dodge, crit and block judgements, which keeps the tests'
            // expected HP exact.
            owner.AddModel(Skill(STRIKE, "TEST_STRIKE", "AVOID,CRIT,BLOCK"));
            GodSkillModel curse = Skill(CURSE, "TEST_CURSE", "AVOID,CRIT,BLOCK");
            // AFTER_HIT puts the burn on the target after the curse's hit.
            var pack = new GodBuffPackModel { ReleasePoint = "AFTER_HIT", BuffList = new List<string> { "TEST_BURN" } };
            curse.BuffPacks = new List<GodBuffPackModel> { pack };
            owner.AddModel(curse);
            // 100 HP at each of the holder's round ends, for 2 rounds.
            var burn = new GodBuffModel
            {
                ItemID = 1016900001, Alias = "TEST_BURN", BuffType = "DAMAGE", TargetType = "TARGET",
                MaxRound = 2, UpdatePoint = "ROUND_END", IgnoreHitType = true,
                StatusInfoList = new List<GodBuffStatusInfo> { new GodBuffStatusInfo { Type = "HP_RED", Param = new BuffStatusParam { C4 = 100 } } },
            };
            owner.AddModel(burn);
            // 50 HP to the releaser at each of its round ends; an interval of 0 works every round.
            GodSkillModel soothe = Skill(SOOTHE, "TEST_SOOTHE", "AVOID,CRIT,BLOCK");
            soothe.BuffPacks = new List<GodBuffPackModel> { new GodBuffPackModel { ReleasePoint = "AFTER_HIT", BuffList = new List<string> { "TEST_MEND" } } };
            owner.AddModel(soothe);
            owner.AddModel(new GodBuffModel
            {
                ItemID = 1016900002, Alias = "TEST_MEND", BuffType = "CURED", TargetType = "RELEASER",
                MaxRound = 2, UpdatePoint = "ROUND_END", IgnoreHitType = true,
                StatusInfoList = new List<GodBuffStatusInfo>
                {
                    new GodBuffStatusInfo { Type = "HP_INC", Param = new BuffStatusParam { C4 = 50 } },
                    new GodBuffStatusInfo { Type = "WORK_ROUND_INTERVAL", Param = new BuffStatusParam { C1 = 0 } },
                },
            });
            // A shield on the releaser: 30 off every hit, and a pool of 50 for the rest.
            GodSkillModel guard = Skill(GUARD, "TEST_GUARD", "AVOID,CRIT,BLOCK");
            guard.BuffPacks = new List<GodBuffPackModel> { new GodBuffPackModel { ReleasePoint = "AFTER_HIT", BuffList = new List<string> { "TEST_SHIELD" } } };
            owner.AddModel(guard);
            owner.AddModel(new GodBuffModel
            {
                ItemID = 1016900003, Alias = "TEST_SHIELD", BuffType = "SHIELD", TargetType = "RELEASER",
                MaxRound = 2, UpdatePoint = "ROUND_END", IgnoreHitType = true,
                StatusInfoList = new List<GodBuffStatusInfo>
                {
                    new GodBuffStatusInfo { Type = "IMM_INJURED", Param = new BuffStatusParam { C4 = 30 } },
                    new GodBuffStatusInfo { Type = "IMM_INJURED_TOT", Param = new BuffStatusParam { C4 = 50 } },
                },
            });
            // Only the striker has an AvatarList; the stage tests build their battles from
            // strikers.
            owner.AddModel(new GeneralModel { ItemID = STRIKER, Alias = "TEST_STRIKER", SkillAliasList = new List<string> { "TEST_STRIKE" }, AvatarList = new List<string> { "WHITE", "1001" } });
            owner.AddModel(new GeneralModel { ItemID = CURSER, Alias = "TEST_CURSER", SkillAliasList = new List<string> { "TEST_CURSE" } });
            owner.AddModel(new GeneralModel { ItemID = SOOTHER, Alias = "TEST_SOOTHER", SkillAliasList = new List<string> { "TEST_SOOTHE" } });
            owner.AddModel(new GeneralModel { ItemID = GUARDER, Alias = "TEST_GUARDER", SkillAliasList = new List<string> { "TEST_GUARD" } });
        }

        /// <summary>
        /// A single-target skill aimed at the front of the other side.
        /// </summary>
        static GodSkillModel Skill(int id, string alias, string unjudged)
        {
            return new GodSkillModel
            {
                ItemID = id, Alias = alias, TargetNum = 1, SkillType = "NOMAL", Target = "OTHER",
                ScanMode = "FRONT", Filter = "ALL", Range = "SINGLE", UnjudgeHitSet = unjudged,
            };
        }

        /// <summary>
        /// hp fills both hp and maxHP; callers that need a wounded battler lower hp afterwards.
        /// </summary>
        static BattlerDTO Battler(int itemID, int skillID, int hp, int attack, int phyDefend, int speed)
        {
            return new BattlerDTO
            {
                fighterType = (int)FighterType.GENERAL, itemID = itemID, index = 0, level = 1,
                hp = hp, maxHP = hp, attack = attack, phyDefend = phyDefend, attackSpeed = speed, bloods = new List<int>(),
                skillList = new List<BattleSkillDTO> { new BattleSkillDTO
                {
                    itemID = skillID, level = 1,
                    buffPacks = new List<BuffPackDTO> { new BuffPackDTO { succPro = 10000 } },
                } },
            };
        }

        static BattlefieldDTO Field(BattlerDTO attacker, BattlerDTO defender)
        {
            var dto = new BattlefieldDTO { battlefieldID = 1, battleType = (int)BattleType.NORMAL_CAMP, battleTeamList = new List<BattleTeamDTO>() };
            dto.battleTeamList.Add(Team(Camp.ATTACK, attacker));
            dto.battleTeamList.Add(Team(Camp.DEFEND, defender));
            // The seed is reset with every battlefield, so each battle draws the same random
            // numbers. This works only because Field runs before Build or CreateBattle.
            BattleUtil.SetRandomSeed(7);
            return dto;
        }

        static Battlefield Build(BattlerDTO attacker, BattlerDTO defender)
        {
            Battlefield battlefield = BattlefieldBuilder.Create().SetBattlefieldDTO(Field(attacker, defender)).Build();
            // The order DefaultBattleFlow follows. NextBattle and Start must both succeed for
            // Fight to be driven.
            battlefield.Create();
            Assert.True(battlefield.NextBattle());
            Assert.True(battlefield.Start());
            return battlefield;
        }

        static BattleTeamDTO Team(Camp camp, BattlerDTO battler)
        {
            var formation = new BattleFormationDTO { playerID = 1, battlerList = new List<BattlerDTO> { battler } };
            return new BattleTeamDTO { camp = (int)camp, formationList = new List<BattleFormationDTO> { formation } };
        }

        static WheelReport Wheel(Battlefield battlefield)
        {
            // Plays one wheel; a failed result fails the test.
            CResult<WheelReport> result = battlefield.Fight();
            Assert.True(result.IsSucceed);
            return result.Result;
        }

        static void FightToEnd(Battlefield battlefield)
        {
            // The loop has no cap, so a battle that never ends hangs the test.
            while (!Wheel(battlefield).BattleEnd)
            {
            }
            battlefield.Finish();
        }

        static Battler Single(Battlefield battlefield, Camp camp)
        {
            // Each formation holds a single battler, so index 0 is that battler.
            return battlefield.GetCurrFormation(camp).TotalBattlerList[0];
        }

        /// <summary>
        /// God over data/ (views from its StreamingAssets, ValueConfig from its Config) with what the
        /// start leaves for a battle: the audio manager, the battle setting, the player, the server
        /// and the battle services, and the scene's UI camera and BattlePanel.
        /// </summary>
        static void StartOnData()
        {
            string data = GodSetup.DataPath();
            // Disposes any earlier context, including the one the constructor started, so this
            // start begins empty.
            if (God.Context != null)
            {
                God.Dispose();
            }
            // The platform is set before the paths; the audio bundle below is read from the
            // StandaloneWindows folder.
            Application.SetPlatform(RuntimePlatform.WindowsPlayer);
            Application.SetPaths(data, GodSetup.NewDir(), Path.Combine(data, "StreamingAssets"));
            Application.SetVersion("1.0.0");
            God.Init();
            God.SetupUnityRoot(GodSetup.NewDriver());
            God.Context.AddElement(typeof(DomainManager), new DomainManager());
            // Register runs again because the dispose dropped the earlier domains and models.
            Register();

            GodConfigManager configs = new GameObject("GodConfigManager").AddComponent<GodConfigManager>();
            configs.SetConfigAssets(AssetBundle.LoadFromFile(Path.Combine(data, "Config")).LoadAllAssets<TextAsset>());
            configs.SetLuaAssets(new TextAsset[0]);
            God.ConfigManager = configs;
            CResult init = God.ConfigManager.Init();
            // Config init finishes over frames. This wait has no cap, so a config that never
            // finishes hangs the test.
            while (!init.IsFinished)
            {
                EngineLoop.Tick(0.1f);
            }
            string platform = Path.Combine(Path.Combine(data, "StreamingAssets"), "StandaloneWindows");
            God.AudioManager = UnityEngine.Object.Instantiate(AssetBundle.LoadFromFile(Path.Combine(platform, "AudioManager")).LoadAsset<GameObject>("AudioManager")).GetComponent<GodAudioManager>();
            // Keyed "BattleTests"; the settings test creates LocalData under the same name to read
            // back what was saved.
            God.LocalData = LocalData.Create("BattleTests");
            God.BattleSetting = BattleSetting.Create();
            GameObject uiCamera = new GameObject("UICamera");
            uiCamera.AddComponent<Camera>();
            uiCamera.AddComponent<UICamera>();
            // The battle UI is looked up under an object with this name.
            new GameObject("BattlePanel");

            God.RegisterDomain(typeof(Player), new Player());
            God.RegisterDomain(typeof(VIPOwner), new VIPOwner());
            God.GetDomain<FighterOwner>().UpdateFighter(new FighterDTO { id = 1, itemID = 1012000001, level = 10, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
            // The hurt effect every strike shows, and the full-MP effect a fallen battler drops.
            God.RegisterDomain(typeof(EffectModelOwner), EffectModelOwner.Create(new ModelPackage<GodEffectModel> { ModelList = new List<GodEffectModel>
            {
                new GodEffectModel { ID = "500211", Timeout = 500 }, new GodEffectModel { ID = "500311" },
            } }));
            God.RegisterDomain(typeof(BattlefieldModelOwner), new BattlefieldModelOwner(new List<BattlefieldModel> { new GodBattlefieldModel
            {
                ID = 1, BgID = "1", Width = 1280, Height = 720, BGMNameList = new List<string> { "BattleBGM1" },
                WaveList = new List<GodWaveModel> { new GodWaveModel() },
            } }));
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(BattleService), new BattleService());
            God.AddService(new LocalBattleService());
        }

        /// <summary>The requests queued for the wire.</summary>
        static IList<GodRequest> Queued()
        {
            // Reads the private sendQueue by reflection, so renaming the field breaks these tests.
            return ((SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server)).Values;
        }

        [Fact]
        public void ABattleFromTheServersBattlefieldPlaysOnTheStageToItsSettleRequest()
        {
            StartOnData();
            try
            {
                BattleUtil.GetLocalService().CreateBattle(Field(Battler(STRIKER, STRIKE, 1000, 300, 100, 200), Battler(STRIKER, STRIKE, 500, 100, 50, 100)));
                // Up to 1000 frames of 0.1 s, stopping as soon as anything is queued.
                for (int frame = 0; frame < 1000 && Queued().Count == 0; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }

                // The settle must be the only request queued.
                GodRequest settle = Assert.Single(Queued());
                Assert.Equal(BattleService.OPERATION_ID_Settle, settle.HandlerID);
                BattleFinishDTO finish = Assert.IsType<BattleFinishDTO>(settle.ParamList[0]);
                // The attacker deals 300 - 50 = 250 a strike, so the 500-HP defender falls on the
                // second. The defender's 100 against 100 defence leaves the attacker at 1000.
                Assert.Equal((int)BattleMark.A, finish.mark);
                Assert.Contains(finish.battlerSettlements, s => !s.live && s.HP == 0);
                Assert.Contains(finish.battlerSettlements, s => s.live && s.HP == 1000);
                // The stage played the battle out: its winner, and the fallen defender's avatar.
                StageBattlefield stage = God.CurrBattleStage.Battlefield;
                Assert.Equal(Camp.ATTACK, stage.Winner);
                StageBattler fallen = stage.GetCurrFormation(Camp.DEFEND).GetBattlerList()[0];
                Assert.Equal(0, fallen.HP);
                Assert.False(fallen.Avatar.View.activeSelf);
                BattleUtil.GetLocalService().Close();
            }
            finally
            {
                // Runs whether or not the asserts passed: it leaves the battle for MainScene and
                // disposes God so the next StartOnData starts clean.
                Application.LevelLoader = null;
                Application.LoadLevel("MainScene");
                EngineLoop.Tick(0.1f);
                God.Dispose();
            }
        }

        /// <summary>
        /// DefaultBattleFlow waits for the own lord's skill each round: a manual wait shows its
        /// countdown (ValueConfig's waiting times, in seconds) until auto is switched on, and the
        /// auto waits then run out by themselves, each picking the lord's skill without leaving auto.
        /// </summary>
        [Fact]
        public void EnteringAutoEndsTheLordsManualWaitAndTheAutoWaitsRunOutToTheSettle()
        {
            StartOnData();
            try
            {
                // Auto off, as the widget's auto button leaves it; the lord's waits are then manual.
                Assert.True(God.BattleSetting.SwitchAutoBattle(BattleType.NORMAL_CAMP));
                BattlerDTO lord = Battler(STRIKER, STRIKE, 1000, 300, 100, 200);
                lord.fighterType = (int)FighterType.LORD;
                BattleUtil.GetLocalService().CreateBattle(Field(lord, Battler(STRIKER, STRIKE, 500, 100, 50, 100)));
                GameObject coldDown = null;
                // Waits up to 200 frames for the widget's countdown to show.
                for (int frame = 0; frame < 200 && (coldDown == null || !coldDown.activeSelf); frame++)
                {
                    EngineLoop.Tick(0.1f);
                    StageBattlefield field = God.CurrBattleStage == null ? null : God.CurrBattleStage.Battlefield;
                    if (field != null && field.Root != null && field.Root.GetBattleWidgetUIController() != null)
                    {
                        coldDown = field.Root.GetBattleWidgetUIController().coldDownContainer;
                    }
                }
                // Three more seconds, after which the manual wait must still be showing.
                for (int frame = 0; frame < 30; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                StageBattlefield stage = God.CurrBattleStage.Battlefield;
                Assert.True(coldDown.activeSelf);
                Assert.True(stage.SelfLord.Avatar.AvatarUI.activeSelf);

                // The second switch turns auto back on.
                Assert.True(God.BattleSetting.SwitchAutoBattle(BattleType.NORMAL_CAMP));
                // The countdown is hidden within two frames.
                EngineLoop.Tick(0.1f);
                EngineLoop.Tick(0.1f);
                Assert.False(coldDown.activeSelf);
                for (int frame = 0; frame < 300 && Queued().Count == 0; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }

                Assert.Equal(BattleService.OPERATION_ID_Settle, Assert.Single(Queued()).HandlerID);
                // The auto waits ran out on their own and left auto on.
                Assert.True(God.BattleSetting.IsAutoBattle(BattleType.NORMAL_CAMP));
                BattleUtil.GetLocalService().Close();
            }
            finally
            {
                Application.LevelLoader = null;
                Application.LoadLevel("MainScene");
                EngineLoop.Tick(0.1f);
                God.Dispose();
            }
        }

        [Fact]
        public void TheDefendersWinWhenTheAttackersFall()
        {
            // The defender's 500 against 0 defence fells the 100-HP attacker in one strike.
            Battlefield battlefield = Build(Battler(STRIKER, STRIKE, 100, 60, 0, 100), Battler(STRIKER, STRIKE, 1000, 500, 100, 200));
            FightToEnd(battlefield);

            Assert.Equal(BattleMark.NO_PASS, battlefield.Grade());
            Assert.False(Single(battlefield, Camp.ATTACK).Live);
        }

        [Fact]
        public void AStrikeTakesAttackLessDefenceAndNeverHeals()
        {
            // Speed 200 against 100 decides who strikes first.
            Battlefield battlefield = Build(Battler(STRIKER, STRIKE, 1000, 300, 100, 200), Battler(STRIKER, STRIKE, 5000, 100, 120, 100));
            Wheel(battlefield);

            // The faster attacker strikes first: 300 - 120.
            Assert.Equal(5000 - 180, Single(battlefield, Camp.DEFEND).HP);
            Wheel(battlefield);
            // The defender's 100 against 100 defence takes nothing.
            Assert.Equal(1000, Single(battlefield, Camp.ATTACK).HP);
        }

        [Fact]
        public void HitCritAndBlockJudgementsAndTheirMasks()
        {
            Assert.False(HitType.AVOID.NeedHit());
            Assert.True((HitType.HIT | HitType.BLOCK).NeedHit());
            Assert.True((HitType.HIT | HitType.CRIT).HasHitType(HitType.CRIT));
            Assert.False(HitType.HIT.HasHitType(HitType.BLOCK));
            // A skill that skips CRIT and BLOCK has the mask 5 and still judges the dodge.
            JudgeHit skipped = JudgeHit.CRIT | JudgeHit.BLOCK;
            Assert.Equal(5, (int)skipped);
            Assert.False(skipped.HasType(JudgeHit.AVOID));
            BuffType kinds = BuffType.ForName("DIZZY") | BuffType.ForName("SLEEP");
            Assert.True(kinds.HasType(BuffType.DIZZY));
            Assert.False(kinds.HasType(BuffType.SHIELD));
            Assert.Same(kinds, BuffType.ForID((int)kinds));
        }

        [Fact]
        public void ABuffStartsWorksEachRoundAndIsRemovedAfterItsRounds()
        {
            // Both sides have 0 attack, so any HP lost comes from the burn.
            Battlefield battlefield = Build(Battler(CURSER, CURSE, 1000, 0, 0, 200), Battler(CURSER, CURSE, 5000, 0, 0, 100));
            Battler defender = Single(battlefield, Camp.DEFEND);
            var seen = new BuffEvents();
            defender.AddListener(seen);

            // The curse has no harm of its own; its pack puts the burn on the target after the hit.
            Wheel(battlefield);
            // One BUFF_WORK as the burn takes hold.
            Assert.Equal(1, seen.Worked);
            Assert.Equal(5000, defender.HP);

            WheelReport report;
            // The burn works at round ends, so wheels run until one ends.
            do
            {
                report = Wheel(battlefield);
            } while (!report.RoundEnd);
            Assert.True(seen.Hurt >= 100);
            Assert.True(defender.HP < 5000);

            // At most three more rounds for the 2-round burn to be removed.
            for (int round = 0; round < 3 && seen.Removed == 0; round++)
            {
                do
                {
                    report = Wheel(battlefield);
                } while (!report.RoundEnd);
            }
            Assert.True(seen.Removed >= 1);
        }

        [Fact]
        public void ACureWithAWorkIntervalOfZeroHealsEveryRound()
        {
            BattlerDTO soother = Battler(SOOTHER, SOOTHE, 1000, 0, 0, 200);
            // Starts at 500 of 1000 so the heal has room.
            soother.hp = 500;
            soother.beCure = 10000;
            Battlefield battlefield = Build(soother, Battler(STRIKER, STRIKE, 5000, 0, 0, 100));
            Battler healed = Single(battlefield, Camp.ATTACK);

            WheelReport report;
            do
            {
                report = Wheel(battlefield);
            } while (!report.RoundEnd);
            // 500 plus one round's 50; the striker's 0 attack does nothing.
            Assert.Equal(550, healed.HP);
        }

        [Fact]
        public void AShieldTakesNoMoreThanTheHitFromItsPool()
        {
            // The guarder is faster: it raises its shield before the 40-damage strike lands.
            Battlefield battlefield = Build(Battler(STRIKER, STRIKE, 1000, 140, 0, 100), Battler(GUARDER, GUARD, 1000, 0, 100, 200));
            Battler guarder = Single(battlefield, Camp.DEFEND);
            var seen = new BuffEvents();
            guarder.AddListener(seen);

            // First the guard raises its shield, then the strike of 140 - 100 = 40 lands.
            Wheel(battlefield);
            Wheel(battlefield);
            Assert.Equal(0, seen.SkillHarm);
            // The shield took the whole 40, no more than the hit, and none reached HP.
            Assert.Equal(40, seen.Shielded);
            Assert.Equal(1000, guarder.HP);
        }

        /// <summary>
        /// The auto-battle choice and the HP bars' own flag are kept apart: the next start reads
        /// back each one as it was left.
        /// </summary>
        [Fact]
        public void TheAutoChoiceAndTheHPBarFlagAreEachKeptForTheNextStart()
        {
            StartOnData();
            try
            {
                bool hideHPBar = God.BattleSetting.IsAutoHideHPBar;
                Assert.True(God.BattleSetting.SwitchAutoBattle(BattleType.NORMAL_CAMP));
                bool auto = God.BattleSetting.IsAutoBattle(BattleType.NORMAL_CAMP);

                // A new LocalData and BattleSetting stand in for the next start reading what was
                // saved.
                God.LocalData = LocalData.Create("BattleTests");
                BattleSetting next = BattleSetting.Create();
                Assert.Equal(auto, next.IsAutoBattle(BattleType.NORMAL_CAMP));
                Assert.Equal(hideHPBar, next.IsAutoHideHPBar);
            }
            finally
            {
                Application.LevelLoader = null;
                Application.LoadLevel("MainScene");
                EngineLoop.Tick(0.1f);
                God.Dispose();
            }
        }

        /// <summary>A boss with a single health bar: the widget reads how full that bar is.</summary>
        [Fact]
        public void ABossWithOneHealthBarShowsHowFullItIs()
        {
            StartOnData();
            try
            {
                God.RegisterDomain(typeof(bralania.god.totemsecret.TotemSecretOwner), new bralania.god.totemsecret.TotemSecretOwner());
                BattlerDTO boss = Battler(STRIKER, STRIKE, 300, 0, 0, 100);
                boss.hp = 150;
                // One bar of 300 with 150 left gives bar 0 of 1, half full.
                boss.bloods = new List<int> { 300 };
                StageBattler battler = StageBattler.Create(null, boss, Camp.DEFEND, 1);

                int index, maxNum;
                float pct;
                battler.GetBloodInfo(out index, out maxNum, out pct);
                Assert.Equal(0, index);
                Assert.Equal(1, maxNum);
                Assert.Equal(0.5f, pct);
            }
            finally
            {
                Application.LevelLoader = null;
                Application.LoadLevel("MainScene");
                EngineLoop.Tick(0.1f);
                God.Dispose();
            }
        }

        /// <summary>
        /// Counts the battler's buff events and tallies skill harm and shielded harm.
        /// </summary>
        private class BuffEvents : BattleEventListener<BattlerEventType, Battler, BattlerEventArgs>
        {
            public int Worked, Removed, Hurt, SkillHarm, Shielded;
            private Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> map;

            public IDictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> GetHandlerMap()
            {
                // The map is built once, on the first call.
                if (map == null)
                {
                    map = new Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>();
                    map[BattlerEventType.BUFF_WORK] = e => Worked++;
                    map[BattlerEventType.BUFF_REMOVE] = e => Removed++;
                    map[BattlerEventType.HURT_BY_BUFF] = e => Hurt += ((HurtByBuffArgs)e.Args).Harm;
                    map[BattlerEventType.HURT_BY_SKILL] = e =>
                    {
                        SkillHarm += ((HurtBySkillArgs)e.Args).Harm;
                        // ImmHarm is the part of the hit the shield took.
                        Shielded += ((HurtBySkillArgs)e.Args).ImmHarm;
                    };
                }
                return map;
            }
        }
    }
}
