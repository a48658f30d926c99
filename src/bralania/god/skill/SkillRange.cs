/*
 * Flags with one bit per shape, from 1 to 32, so shapes can be combined: HORIZONTAL | VERTICAL
 * gives 6.
 */
using System;

namespace bralania.god.skill
{
    [Flags]
    public enum SkillRange : int
    {
        SINGLE                  = 1,
        HORIZONTAL              = 2,
        VERTICAL                = 4,
        PLUS                    = 8,
        ALL                     = 16,
        SHORT_PLUS              = 32,
    }
}
