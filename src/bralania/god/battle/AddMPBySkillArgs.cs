using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// MP added by a skill.
    /// </summary>
    public interface AddMPBySkillArgs
        : BattlerEventArgs
        , _AddedMP
        , _OldMP
        , _Skill
    {
    }
}
