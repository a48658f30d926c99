/*
 * Arguments before a skill hurts a battler; ChangeHarm replaces the harm, the immune harm and the
 * injured type together in a single call.
 */
using bralania.god.battle.eventargs;
using bralania.god.skill;

namespace bralania.god.battle
{
    public interface WillHurtBySkillArgs
        : BattlerEventArgs
        , _Skill
        , _HitType
        , _Firer
        , _Bout
        , _Harm
        , _ImmHarm
        , _InjuredType
    {
        void ChangeHarm(int newHarm, int immHarm, InjuredType injuredType);
    }
}
