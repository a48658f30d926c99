/*
 * First buff builder step: buff model, then target, then firer.
 */
using bralania.god.skill;

namespace bralania.god.battle.builder
{
	public interface SetBuffModel
    {
        SetTarget SetBuffModel(BuffModel model);
    }
}
