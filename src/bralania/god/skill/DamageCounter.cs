using System;

namespace bralania.god.skill
{
    /// <summary>
    /// The damage of one bout, counted once the hit type of a strike is known; the skill model
    /// gives the counting function.
    /// </summary>
    public class DamageCounter
    {
        private Func<HitType, int> counter;

        public DamageCounter(Func<HitType, int> counter)
        {
            this.counter = counter;
        }

        public int CountDamage(HitType hitType)
        {
            return counter(hitType);
        }
    }
}
