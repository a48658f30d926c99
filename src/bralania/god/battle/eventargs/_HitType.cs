/*
 * Mix-in exposing a HitType; WillHurtBySkillArgs extends it.
 */
using bralania.god.skill;

namespace bralania.god.battle.eventargs
{
	public interface _HitType
	{
        HitType HitType { get; }
	}
}
