/*
 * Flags where AVOID is 0, so AVOID cannot be tested by bit-and; HIT, CRIT and BLOCK can be
 * combined.
 */
using System;

namespace bralania.god.skill
{
    [Flags]
    public enum HitType : int
    {
        AVOID       = 0,
        HIT         = 1,
        CRIT        = 2,
        BLOCK       = 4,
    }
}
