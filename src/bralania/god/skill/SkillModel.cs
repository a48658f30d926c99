/*
 * Declares a skill's static data and battle formulas: category, per-level descriptions, type,
 * damage type, targeting, MP cost and gain, motion and timing, upgrade costs, buff packs, and
 * effect and shake models. Harm and cure come in Has and Count pairs for self and target, and each
 * Count method takes a SkillFirer and a FireBout. CountDamage returns a DamageCounter, while
 * CountCure returns an int.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;

namespace bralania.god.skill
{
    public interface SkillModel : ItemModel
    {
        int GetSatisfyLevel(int skilllevel);
        SkillCategory Category { get; }
        string GetEffectDesc(int level);
        string GetBubbleDesc(int level);
        SkillType SkillType { get; }
        DamageType DamageType { get; }
        SkillTarget Target { get; }
        ScanMode ScanMode { get; }
        TargetFilter Filter { get; }
        SkillRange Range { get; }
        int TargetNum { get; }
        /// <summary>
        /// UnjudgeHitSet is a JudgeHit flag set, so JudgeHits.HasType can test it against a single
        /// result such as CRIT.
        /// </summary>
        JudgeHit UnjudgeHitSet { get; }
        int CostMP { get; }
        int AddMP { get; }
        bool Passive { get; }
        string UnlockDesc{ get; }
        int Distance { get; }
        TargetPosType TargetPosType { get; }
        AvatarState AttackState { get; }
        SkillReleasePosType ReleasePosType { get; }
        bool Pluviose { get; }
        bool UniqueSkill { get; }
        int HurtDelay { get; }  
        int HurtInterval { get; }


        IEnumerable<DemandResult> GetUpgradeCosts(int level);

        IList<BuffPackModel> BuffPacks { get; }

        bool HasSelfHarm();
        int CountSelfHarm(SkillFirer firer, FireBout bout);

        bool HasTargetHarm();
        int CountTargetHarm(SkillFirer firer, FireBout bout);

        bool HasSelfCure();
        int CountSelfCure(SkillFirer firer, FireBout bout);

        bool HasTargetCure();
        int CountTargetCure(SkillFirer firer, FireBout bout);

        int CountDamageFactor(Skill skill);
        int CountDamageAdded(Skill skill);
        
        DamageCounter CountDamage(SkillFirer firer, FireBout bout);
        int CountCure(SkillFirer firer, FireBout bout);

        IList<EffectModel> GetEffectModels(Skill skill, EffectModelOwner effectModelOwner);

        IList<SkillShakeModel> GetShakeModelList(Skill skill);
    }
}
