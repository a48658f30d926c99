/*
 * Event arguments available once damage has been computed; ChangeDamage lets a listener replace
 * that damage value.
 */
using bralania.god.battle.eventargs;
using bralania.god.skill;

namespace bralania.god.battle
{
    public interface AfterCountDamageArgs 
        : BattlerEventArgs
        , _Skill
        , _Firer
        , _Bout
        , _Damage
    {
        void ChangeDamage(int newDamage);
    }
}
