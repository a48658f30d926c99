/*
 * Mix-in exposing immune harm, which WillHurtBySkillArgs.ChangeHarm can replace.
 */
namespace bralania.god.battle.eventargs
{
	public interface _ImmHarm
	{
        int ImmHarm { get; }
	}
}
