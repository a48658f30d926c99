/*
 * Mix-in exposing harm, which WillHurtBySkillArgs.ChangeHarm can replace.
 */
namespace bralania.god.battle.eventargs
{
    public interface _Harm
    {
        int Harm { get; }
    } 
}
