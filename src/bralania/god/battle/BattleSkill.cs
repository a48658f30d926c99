/*
 * A disposable skill instance in battle that carries its damage type, added damage, damage factor
 * and target count. Use fires the skill from a releaser at an aim position, across the releaser's
 * and the target's formations, and returns a SkillFirer. JudgeHit decides the hit type for each
 * releaser and target pair. ApplyBuffPacks applies buffs at a given release point, with an
 * optional bout.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;

namespace bralania.god.battle
{
    /// <summary>
    /// //技能属性: 伤害类型、伤害系数、攻击目标数、
    /// //伤害附加加值、伤害附加系数
    /// </summary>
	public interface BattleSkill : IDisposable
	    , BasePObjectProvider
        , bralania.god.basal.Item
        , PObjectProvider<SkillPO>
        , Skill
    {
        DamageType DamageType { get; }

        int DamageAdded { get; }

        int DamageFactor { get; }

        int TargetNum { get; }

        SkillFirer Use(Battler releaser, Position aimPosition, BattleFormation releaserFormation, BattleFormation targetFormation, Battlefield battlefield);

        HitType JudgeHit(Battler releaser, Battler target);

        void ApplyBuffPacks(BuffReleasePoint releasePoint,SkillFirer firer, FireBout bout = null);

        int CountAttackTimes();

        SkillAttrEx AttrEx { get;}
    }
}
