/*
 * Last buff builder step: the firer, with an optional bout, yields a Builder<BattleBuff>.
 */
using bralania.god.common;

namespace bralania.god.battle.builder
{
	public interface SetFirer
    {
        Builder<BattleBuff> SetFirer(SkillFirer firer, FireBout bout = null);
    }
}
