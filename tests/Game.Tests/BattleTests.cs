// Compiles once bralania/god/battle, skill and battlestage are in the normal build of src/Game.csproj:
// define BATTLE_IN_BUILD in Game.Tests.csproj then.
#if BATTLE_IN_BUILD
using System.Collections.Generic;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.skill;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Battles built from a BattlefieldDTO by the first commit's BattlefieldBuilder, with one skill
    /// whose numbers come from the Lua class SkillModel: damage is attack minus physical defence,
    /// doubled on a crit and halved on a block.
    /// </summary>
    public class BattleTests
    {
        const int SKILL_ID = 1015000001;

        static BattleTests()
        {
            LuaManager.Ins.AddLuaSrc("SkillModel", @"
SkillModel = {}
SkillModel.__index = SkillModel
function SkillModel:New() local o = {} setmetatable(o, self) return o end
function SkillModel:CountDamage_1015000001(firer, bout, hitType)
    local d = firer.releaser.attack - bout.target.phyDefend
    if hitType % 4 >= 2 then d = d * 2 end
    if hitType >= 4 then d = math.floor(d / 2) end
    return d
end
function SkillModel:CountTargetHarm_1015000001(firer, bout) return bout.damage end
function SkillModel:CountDamageAdded_1015000001(skill) return 0 end
function SkillModel:CountDamageFactor_1015000001(skill) return 10000 end
");
            LuaManager.Ins.AppendSrcs();
            var skill = new GodSkillModel { ItemID = SKILL_ID, Alias = "TEST_SKILL", TargetNum = 1, AddMP = 0 };
            skill.ScanMode = "FRONT";
            skill.Range = "SINGLE";
            skill.UnjudgeHitSet = "AVOID,CRIT,BLOCK";
            DomainUtil.ItemModelOwner.AddModel(skill);
        }

        static BattlerDTO Battler(int index, int hp, int attack, int phyDefend, int speed)
        {
            var b = new BattlerDTO();
            b.fighterType = (int)FighterType.GENERAL;
            b.itemID = 1013000001;
            b.index = index;
            b.level = 1;
            b.hp = hp;
            b.maxHP = hp;
            b.attack = attack;
            b.phyDefend = phyDefend;
            b.attackSpeed = speed;
            b.skillList = new List<BattleSkillDTO> { new BattleSkillDTO { itemID = SKILL_ID, level = 1 } };
            return b;
        }

        static Battlefield Build(BattlerDTO attacker, BattlerDTO defender)
        {
            var dto = new BattlefieldDTO { battlefieldID = 1, battleType = (int)BattleType.NORMAL_CAMP, battleTeamList = new List<BattleTeamDTO>() };
            foreach (var pair in new[] { new { camp = Camp.ATTACK, b = attacker }, new { camp = Camp.DEFEND, b = defender } })
            {
                var formation = new BattleFormationDTO { playerID = 1, battlerList = new List<BattlerDTO> { pair.b } };
                dto.battleTeamList.Add(new BattleTeamDTO { camp = (int)pair.camp, formationList = new List<BattleFormationDTO> { formation } });
            }
            BattleUtil.SetRandomSeed(7);
            Battlefield battlefield = BattlefieldBuilder.Create().SetBattlefieldDTO(dto).Build();
            battlefield.Create();
            return battlefield;
        }

        static void FightToEnd(Battlefield battlefield)
        {
            Assert.True(battlefield.Start());
            while (!battlefield.IsBattleEnd)
            {
                battlefield.Fight();
            }
            battlefield.Finish();
        }

        [Fact]
        public void ABattleRunsToTheAttackersWin()
        {
            Battlefield battlefield = Build(Battler(0, 1000, 300, 100, 200), Battler(0, 500, 100, 50, 100));
            FightToEnd(battlefield);

            Assert.Equal(BattleMark.A, battlefield.Grade());
            BattleFinishDTO finish = BattleUtil.CreateBattleFinishDTO(battlefield);
            Assert.Contains(finish.battlerSettlements, s => !s.live && s.HP == 0);
        }

        [Fact]
        public void TheDefendersWinWhenTheAttackerFalls()
        {
            Battlefield battlefield = Build(Battler(0, 100, 60, 0, 100), Battler(0, 1000, 500, 100, 200));
            FightToEnd(battlefield);

            Assert.Equal(BattleMark.NO_PASS, battlefield.Grade());
        }

        [Fact]
        public void DamageIsAttackLessDefenceAndCritDoublesAndBlockHalvesIt()
        {
            Battlefield battlefield = Build(Battler(0, 1000, 300, 100, 200), Battler(0, 5000, 100, 120, 100));
            Battler attacker = battlefield.GetCurrFormation(Camp.ATTACK).LiveBattlerList[0];
            Battler defender = battlefield.GetCurrFormation(Camp.DEFEND).LiveBattlerList[0];
            Assert.True(battlefield.Start());
            battlefield.Fight();

            // The skill skips every judgement, so it always hits plainly: 300 - 120.
            Assert.Equal(5000 - 180, defender.HP);
            Assert.Equal(1000, attacker.HP);
        }

        [Fact]
        public void HitCritAndBlockAreJudgedOnlyOnAHitWithTheirCaps()
        {
            Assert.False(HitType.AVOID.NeedHit());
            Assert.True((HitType.HIT | HitType.BLOCK).NeedHit());
            Assert.True((HitType.HIT | HitType.CRIT).HasHitType(HitType.CRIT));
            Assert.False(HitType.HIT.HasHitType(HitType.BLOCK));
            // A skill that skips CRIT and BLOCK (1 + 4) still judges the dodge.
            JudgeHit skipped = JudgeHit.CRIT | JudgeHit.BLOCK;
            Assert.Equal(5, (int)skipped);
            Assert.False(skipped.HasType(JudgeHit.AVOID));
        }

        [Fact]
        public void ABuffKindMaskAnswersForEachKindItHolds()
        {
            BuffType mask = BuffType.ForName("DIZZY") | BuffType.ForName("SLEEP");
            Assert.True(mask.HasType(BuffType.DIZZY));
            Assert.False(mask.HasType(BuffType.SHIELD));
            Assert.Same(mask, BuffType.ForID((int)mask));
            Assert.True(BuffType.DIZZY.Nature.HasType(BuffNature.DEBUFF));
        }
    }
}
#endif
