/*
 * Mix-in exposing the SkillFirer behind a skill-driven event.
 */
namespace bralania.god.battle.eventargs
{
    public interface _Firer
    {
        SkillFirer Firer { get; }
    }
}
