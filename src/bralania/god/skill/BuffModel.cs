/*
 * Declares a buff's static data: activation level, round limit, a validity check, hit and death
 * flags, target and buff type, stack limit, update trigger, status list, stage timing for action
 * and work, and effect models per skill and owner.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;

namespace bralania.god.skill
{
    public interface BuffModel : ItemModel
    {
        /// <summary>
        /// 技能等级
        /// </summary>
        int ActivateLevel { get; }

        /// <summary>
        /// BUFF最大生效值
        /// </summary>
        int MaxRound { get; }

        /// <summary>
        /// The firer parameter defaults to null, so CheckValid can be called with only a target.
        /// </summary>
        bool CheckValid(Battler target, SkillFirer firer = null);

        bool IgnoreHitType { get; }
        bool RemoveByDead { get; }

        BuffTargetType TargetType { get; }
        BuffType Type { get; }
        int MaxStackLevel { get; }

        BattlerEventType UpdatePoint { get; }
        IEnumerable<BuffStatusInfo> StatusInfoList { get; }

        StageLifecycle StageActionLifecycle { get; }
        int StageActionDelay { get; }

        StageLifecycle StageWorkLifecycle { get; }
        int StageWorkDelay { get; }
        int StageWorkTimeout { get; }

        IList<EffectModel> GetEffectModels(Skill skill, EffectModelOwner effectModelOwner);
    }
}
