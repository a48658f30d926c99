using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// MP taken away by a skill.
    /// </summary>
    public interface ReducedMPBySkillArgs
        : BattlerEventArgs
        , _ReducedMP
        , _OldMP
        , _Skill
    {
    }
}
