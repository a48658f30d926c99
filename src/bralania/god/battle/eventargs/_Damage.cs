/*
 * Mix-in exposing damage, which AfterCountDamageArgs can replace through ChangeDamage.
 */
namespace bralania.god.battle.eventargs
{
    public interface _Damage
    {
        int Damage { get; }
    }
}
