/*
 * Buff target kinds: RELEASER is 0, the default, and BOTH is its own value, 2, not a bit union of
 * the other two.
 */
namespace bralania.god.skill
{
    public enum BuffTargetType : int
    {
        RELEASER                  = 0,
        TARGET                    = 1,
        BOTH                      = 2,
    }
}
