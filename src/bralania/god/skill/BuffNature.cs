/*
 * Flags: _NULL is 0, and BUFF | DEBUFF gives 3.
 */
using System;

namespace bralania.god.skill
{
    [Flags]
    public enum BuffNature : int
    {
        _NULL                     = 0,
        BUFF                      = 1,
        DEBUFF                    = 2,
    }
}
