/*
 * Arguments for a buff about to work, with an immunity flag and SetImmuneBuff.
 */
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    public interface BuffWillWorkArgs 
        : BattlerEventArgs
        , _ImmBuff
        , _Buff
    {
        void SetImmuneBuff();
    }
}
