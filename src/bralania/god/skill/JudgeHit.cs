using System;

namespace bralania.god.skill
{
    /// <summary>
    /// Hit checks a skill can skip; also a flags enum.
    /// </summary>
    [Flags]
    public enum JudgeHit : int
    {
        CRIT                        = 1,
        AVOID                       = 2,
        BLOCK                       = 4
    }
}
