/*
 * Mix-in exposing the attack-times addition; WillUseSkillArgs extends it.
 */
namespace bralania.god.battle.eventargs
{
	public interface _AttackTimesAddition
	{
        int AttackTimesAddition { get; }
	}
}
