using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// Awards dropped by a battler hit by a skill.
    /// </summary>
    public interface DropAwardBySkillArgs
        : BattlerEventArgs
        , _DropAwardList
        , _Firer
        , _Bout
    {
    }
}
