/*
 * Flags: SELF is 1, OTHER is 2, and SELF | OTHER gives 3.
 */
using System;

namespace bralania.god.skill
{
    [Flags]
    public enum SkillTarget : int
    {
        SELF                  = 1,
        OTHER                 = 2,
    }
}
