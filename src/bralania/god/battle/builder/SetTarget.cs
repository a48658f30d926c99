/*
 * Middle buff builder step: the target is set before the firer.
 */
namespace bralania.god.battle.builder
{
    public interface SetTarget
    {
        SetFirer SetTarget(Battler target);
    }
}
