// Compiles once bralania/god/battle, skill, battlestage and fighter are in the normal build of
// src/Game.csproj: define BATTLE_IN_BUILD in Game.Tests.csproj then.
using System;
using System.Collections.Generic;
using System.IO;
using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.skill;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Battles built from a BattlefieldDTO by the first commit's BattlefieldBuilder and driven as
    /// DefaultBattleFlow drives them (Create, NextBattle, Start, Fight to the end, Finish). The
    /// skills' numbers come from the Lua class SkillModel: damage is the releaser's attack less
    /// the target's physical defence, doubled on a crit and halved on a block.
    /// </summary>
    public class BattleTests
    {
        const int STRIKE = 1015900001;
        const int CURSE = 1015900002;
        const int STRIKER = 1013900001;
        const int CURSER = 1013900002;

        static readonly object gate = new object();

        public BattleTests()
        {
            lock (gate)
            {
                if (God.Context == null)
                {
                    GodSetup.Start(GodSetup.NewDir());
                }
                if (God.Context.GetElement<DomainManager>(typeof(DomainManager)) == null)
                {
                    God.Context.AddElement(typeof(DomainManager), new DomainManager());
                }
                if (God.GetDomain<ItemModelOwner>() == null) God.RegisterDomain(typeof(ItemModelOwner), new ItemModelOwner());
                if (God.GetDomain<FighterOwner>() == null) God.RegisterDomain(typeof(FighterOwner), new FighterOwner());
                var owner = God.GetDomain<ItemModelOwner>();
                if (owner.HasModel(STRIKE)) return;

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

                owner.AddModel(Skill(STRIKE, "TEST_STRIKE", "AVOID,CRIT,BLOCK"));
                GodSkillModel curse = Skill(CURSE, "TEST_CURSE", "AVOID,CRIT,BLOCK");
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
                owner.AddModel(new GeneralModel { ItemID = STRIKER, Alias = "TEST_STRIKER", SkillAliasList = new List<string> { "TEST_STRIKE" } });
                owner.AddModel(new GeneralModel { ItemID = CURSER, Alias = "TEST_CURSER", SkillAliasList = new List<string> { "TEST_CURSE" } });
            }
        }

        static GodSkillModel Skill(int id, string alias, string unjudged)
        {
            return new GodSkillModel
            {
                ItemID = id, Alias = alias, TargetNum = 1, SkillType = "NOMAL", Target = "OTHER",
                ScanMode = "FRONT", Filter = "ALL", Range = "SINGLE", UnjudgeHitSet = unjudged,
            };
        }

        static BattlerDTO Battler(int itemID, int skillID, int hp, int attack, int phyDefend, int speed)
        {
            return new BattlerDTO
            {
                fighterType = (int)FighterType.GENERAL, itemID = itemID, index = 0, level = 1,
                hp = hp, maxHP = hp, attack = attack, phyDefend = phyDefend, attackSpeed = speed,
                skillList = new List<BattleSkillDTO> { new BattleSkillDTO
                {
                    itemID = skillID, level = 1,
                    buffPacks = new List<BuffPackDTO> { new BuffPackDTO { succPro = 10000 } },
                } },
            };
        }

        static Battlefield Build(BattlerDTO attacker, BattlerDTO defender)
        {
            var dto = new BattlefieldDTO { battlefieldID = 1, battleType = (int)BattleType.NORMAL_CAMP, battleTeamList = new List<BattleTeamDTO>() };
            dto.battleTeamList.Add(Team(Camp.ATTACK, attacker));
            dto.battleTeamList.Add(Team(Camp.DEFEND, defender));
            BattleUtil.SetRandomSeed(7);
            Battlefield battlefield = BattlefieldBuilder.Create().SetBattlefieldDTO(dto).Build();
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
            CResult<WheelReport> result = battlefield.Fight();
            Assert.True(result.IsSucceed);
            return result.Result;
        }

        static void FightToEnd(Battlefield battlefield)
        {
            while (!Wheel(battlefield).BattleEnd)
            {
            }
            battlefield.Finish();
        }

        static Battler Single(Battlefield battlefield, Camp camp)
        {
            return battlefield.GetCurrFormation(camp).TotalBattlerList[0];
        }

        [Fact]
        public void ABattleRunsToTheAttackersWinAndItsSettlement()
        {
            Battlefield battlefield = Build(Battler(STRIKER, STRIKE, 1000, 300, 100, 200), Battler(STRIKER, STRIKE, 500, 100, 50, 100));
            FightToEnd(battlefield);

            Assert.Equal(BattleMark.A, battlefield.Grade());
            Assert.False(battlefield.IsTimeout());
            BattleFinishDTO finish = BattleUtil.CreateBattleFinishDTO(battlefield);
            Assert.Equal((int)BattleMark.A, finish.mark);
            Assert.Contains(finish.battlerSettlements, s => !s.live && s.HP == 0);
            Assert.Contains(finish.battlerSettlements, s => s.live && s.HP == 1000);
        }

        [Fact]
        public void TheDefendersWinWhenTheAttackersFall()
        {
            Battlefield battlefield = Build(Battler(STRIKER, STRIKE, 100, 60, 0, 100), Battler(STRIKER, STRIKE, 1000, 500, 100, 200));
            FightToEnd(battlefield);

            Assert.Equal(BattleMark.NO_PASS, battlefield.Grade());
            Assert.False(Single(battlefield, Camp.ATTACK).Live);
        }

        [Fact]
        public void AStrikeTakesAttackLessDefenceAndNeverHeals()
        {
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
            Battlefield battlefield = Build(Battler(CURSER, CURSE, 1000, 0, 0, 200), Battler(CURSER, CURSE, 5000, 0, 0, 100));
            Battler defender = Single(battlefield, Camp.DEFEND);
            var seen = new BuffEvents();
            defender.AddListener(seen);

            // The curse has no harm of its own; its pack puts the burn on the target after the hit.
            Wheel(battlefield);
            Assert.Equal(1, seen.Worked);
            Assert.Equal(5000, defender.HP);

            WheelReport report;
            do
            {
                report = Wheel(battlefield);
            } while (!report.RoundEnd);
            Assert.True(seen.Hurt >= 100);
            Assert.True(defender.HP < 5000);

            for (int round = 0; round < 3 && seen.Removed == 0; round++)
            {
                do
                {
                    report = Wheel(battlefield);
                } while (!report.RoundEnd);
            }
            Assert.True(seen.Removed >= 1);
        }

        private class BuffEvents : BattleEventListener<BattlerEventType, Battler, BattlerEventArgs>
        {
            public int Worked, Removed, Hurt;
            private Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> map;

            public IDictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> GetHandlerMap()
            {
                if (map == null)
                {
                    map = new Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>();
                    map[BattlerEventType.BUFF_WORK] = e => Worked++;
                    map[BattlerEventType.BUFF_REMOVE] = e => Removed++;
                    map[BattlerEventType.HURT_BY_BUFF] = e => Hurt += ((HurtByBuffArgs)e.Args).Harm;
                }
                return map;
            }
        }
    }
}
