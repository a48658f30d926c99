/*
 * Mix-in exposing the FireBout; AfterCountDamageArgs and WillHurtBySkillArgs extend it.
 */
namespace bralania.god.battle.eventargs
{
	public interface _Bout
    {
        FireBout Bout { get; }
    }
}
