/*
 * Flags: PHY is 1, MAG is 2, and PHY | MAG gives 3.
 */
using System;

namespace bralania.god.skill
{
    [Flags]
    public enum DamageType : int
    {
        PHY                         = 1,
        MAG                         = 2,
    }
}
