/*
 * HP or MP going up or down, numbered 1 to 4.
 */
namespace bralania.god.battlestage
{
    public enum AlterValueType
    {
        HP_UP = 1,
        HP_DOWN = 2,
        MP_UP = 3,
        MP_DOWN = 4,
    }
}
