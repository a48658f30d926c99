/*
 * Last battler builder step: setting the battlefield yields a Builder<Battler>.
 */
using bralania.god.common;

namespace bralania.god.battle.builder
{
	public interface BB_SetBattlefield
    {
        Builder<Battler> SetBattlefield(Battlefield v);
    }
}
