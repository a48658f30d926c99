using System;

namespace bralania.god.battle
{
    /// <summary>
    /// Seeded linear congruential generator with 48 bits of state (the multiplier, addend and
    /// draws of java.util.Random), so that a battle replayed from the same seed makes the same
    /// draws wherever it is counted.
    /// </summary>
    public class JRandom
    {
        private const long MULTIPLIER = 0x5DEECE66DL;
        private const long ADDEND = 0xBL;
        private const long MASK = (1L << 48) - 1;

        private long seed;

        public JRandom()
        {
            SetSeed((ulong)DateTime.Now.Ticks);
        }

        public void SetSeed(ulong seed)
        {
            this.seed = ((long)seed ^ MULTIPLIER) & MASK;
        }

        private int Next(int bits)
        {
            seed = (seed * MULTIPLIER + ADDEND) & MASK;
            return (int)((ulong)seed >> (48 - bits));
        }

        /// <summary>
        /// A value in [0, bound); bound must be positive.
        /// </summary>
        public int NextInt(int bound)
        {
            if (bound <= 0)
            {
                throw new ArgumentException("bound");
            }
            int r = Next(31);
            int m = bound - 1;
            if ((bound & m) == 0)
            {
                return (int)((bound * (long)r) >> 31);
            }
            for (int u = r; u - (r = u % bound) + m < 0; u = Next(31))
            {
            }
            return r;
        }

        /// <summary>
        /// A value in [min, max).
        /// </summary>
        public int NextInt(int min, int max)
        {
            return min + NextInt(max - min);
        }
    }
}
