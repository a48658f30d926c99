/*
 * Defines hit-judgement bit flags, where DODGE is an alias for AVOID, and an extension method that
 * tests them.
 */
using System;

namespace bralania.god.skill
{
    [Flags]
    public enum JudgeHit : int
    {
        NONE                        = 0,
        CRIT                        = 1,
        AVOID                       = 2,
        BLOCK                       = 4,
        HIT                         = 8,
        DODGE                       = AVOID,
        RESIST                      = 16,
    }

    public static class JudgeHits
    {
        /// <summary>
        /// Returns true when self and type share any bit, not all of them. For example, CRIT | HIT
        /// (9) tested against CRIT | BLOCK (5) gives 9 &amp; 5 = 1, so the result is true. Any test
        /// with NONE gives 0, so it is false.
        /// </summary>
        public static bool HasType(this JudgeHit self, JudgeHit type)
        {
            return (self & type) != 0;
        }
    }
}
